namespace QuadeTia.Vocab.UI.Views.Dialogs
{
    partial class WordChanger
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblOldWord = new System.Windows.Forms.Label();
            this.txtOldWord = new System.Windows.Forms.TextBox();
            this.lblNewWord = new System.Windows.Forms.Label();
            this.txtNewWord = new System.Windows.Forms.TextBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOldWord
            // 
            this.lblOldWord.AutoSize = true;
            this.lblOldWord.Location = new System.Drawing.Point(12, 15);
            this.lblOldWord.Name = "lblOldWord";
            this.lblOldWord.Size = new System.Drawing.Size(55, 13);
            this.lblOldWord.TabIndex = 0;
            this.lblOldWord.Text = "Old Word:";
            // 
            // txtOldWord
            // 
            this.txtOldWord.Location = new System.Drawing.Point(90, 12);
            this.txtOldWord.Name = "txtOldWord";
            this.txtOldWord.ReadOnly = true;
            this.txtOldWord.Size = new System.Drawing.Size(200, 20);
            this.txtOldWord.TabIndex = 1;
            this.txtOldWord.TabStop = false;
            // 
            // lblNewWord
            // 
            this.lblNewWord.AutoSize = true;
            this.lblNewWord.Location = new System.Drawing.Point(12, 41);
            this.lblNewWord.Name = "lblNewWord";
            this.lblNewWord.Size = new System.Drawing.Size(61, 13);
            this.lblNewWord.TabIndex = 2;
            this.lblNewWord.Text = "New Word:";
            // 
            // txtNewWord
            // 
            this.txtNewWord.Location = new System.Drawing.Point(90, 38);
            this.txtNewWord.MaxLength = 50;
            this.txtNewWord.Name = "txtNewWord";
            this.txtNewWord.Size = new System.Drawing.Size(200, 20);
            this.txtNewWord.TabIndex = 3;
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(134, 70);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 4;
            this.btnChange.Text = "C&hange";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(215, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // WordChanger
            // 
            this.AcceptButton = this.btnChange;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(304, 105);
            this.Controls.Add(this.lblOldWord);
            this.Controls.Add(this.txtOldWord);
            this.Controls.Add(this.lblNewWord);
            this.Controls.Add(this.txtNewWord);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WordChanger";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Word";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblOldWord;
        private System.Windows.Forms.TextBox txtOldWord;
        private System.Windows.Forms.Label lblNewWord;
        private System.Windows.Forms.TextBox txtNewWord;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnCancel;
    }
}
