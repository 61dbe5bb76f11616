namespace QuadeTia.Vocab.UI.Views.Dialogs
{
    partial class NewWordInput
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
            this.lblWord = new System.Windows.Forms.Label();
            this.txtWord = new System.Windows.Forms.TextBox();
            this.lblPartsOfSpeech = new System.Windows.Forms.Label();
            this.cmbPartsOfSpeech = new System.Windows.Forms.ComboBox();
            this.lblExplanation = new System.Windows.Forms.Label();
            this.txtExplanation = new System.Windows.Forms.TextBox();
            this.lblExampleSentence = new System.Windows.Forms.Label();
            this.txtExampleSentence = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWord
            // 
            this.lblWord.AutoSize = true;
            this.lblWord.Location = new System.Drawing.Point(12, 15);
            this.lblWord.Name = "lblWord";
            this.lblWord.Size = new System.Drawing.Size(36, 13);
            this.lblWord.TabIndex = 0;
            this.lblWord.Text = "Word:";
            // 
            // txtWord
            // 
            this.txtWord.Location = new System.Drawing.Point(120, 12);
            this.txtWord.MaxLength = 50;
            this.txtWord.Name = "txtWord";
            this.txtWord.Size = new System.Drawing.Size(250, 20);
            this.txtWord.TabIndex = 1;
            // 
            // lblPartsOfSpeech
            // 
            this.lblPartsOfSpeech.AutoSize = true;
            this.lblPartsOfSpeech.Location = new System.Drawing.Point(12, 41);
            this.lblPartsOfSpeech.Name = "lblPartsOfSpeech";
            this.lblPartsOfSpeech.Size = new System.Drawing.Size(85, 13);
            this.lblPartsOfSpeech.TabIndex = 2;
            this.lblPartsOfSpeech.Text = "Parts of Speech:";
            // 
            // cmbPartsOfSpeech
            // 
            this.cmbPartsOfSpeech.Location = new System.Drawing.Point(120, 38);
            this.cmbPartsOfSpeech.MaxLength = 50;
            this.cmbPartsOfSpeech.Name = "cmbPartsOfSpeech";
            this.cmbPartsOfSpeech.Size = new System.Drawing.Size(150, 21);
            this.cmbPartsOfSpeech.TabIndex = 3;
            // 
            // lblExplanation
            // 
            this.lblExplanation.AutoSize = true;
            this.lblExplanation.Location = new System.Drawing.Point(12, 68);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(102, 13);
            this.lblExplanation.TabIndex = 4;
            this.lblExplanation.Text = "Meaning/Explanation:";
            // 
            // txtExplanation
            // 
            this.txtExplanation.Location = new System.Drawing.Point(120, 65);
            this.txtExplanation.MaxLength = 255;
            this.txtExplanation.Multiline = true;
            this.txtExplanation.Name = "txtExplanation";
            this.txtExplanation.Size = new System.Drawing.Size(250, 50);
            this.txtExplanation.TabIndex = 5;
            // 
            // lblExampleSentence
            // 
            this.lblExampleSentence.AutoSize = true;
            this.lblExampleSentence.Location = new System.Drawing.Point(12, 124);
            this.lblExampleSentence.Name = "lblExampleSentence";
            this.lblExampleSentence.Size = new System.Drawing.Size(96, 13);
            this.lblExampleSentence.TabIndex = 6;
            this.lblExampleSentence.Text = "Example Sentence:";
            // 
            // txtExampleSentence
            // 
            this.txtExampleSentence.Location = new System.Drawing.Point(120, 121);
            this.txtExampleSentence.MaxLength = 255;
            this.txtExampleSentence.Multiline = true;
            this.txtExampleSentence.Name = "txtExampleSentence";
            this.txtExampleSentence.Size = new System.Drawing.Size(250, 50);
            this.txtExampleSentence.TabIndex = 7;
            // 
            // lblStatus
            // 
            this.lblStatus.ForeColor = System.Drawing.Color.Teal;
            this.lblStatus.Location = new System.Drawing.Point(12, 184);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(196, 30);
            this.lblStatus.TabIndex = 8;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(214, 184);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(295, 184);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // NewWordInput
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 221);
            this.Controls.Add(this.lblWord);
            this.Controls.Add(this.txtWord);
            this.Controls.Add(this.lblPartsOfSpeech);
            this.Controls.Add(this.cmbPartsOfSpeech);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.txtExplanation);
            this.Controls.Add(this.lblExampleSentence);
            this.Controls.Add(this.txtExampleSentence);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewWordInput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add New Words";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWord;
        private System.Windows.Forms.TextBox txtWord;
        private System.Windows.Forms.Label lblPartsOfSpeech;
        private System.Windows.Forms.ComboBox cmbPartsOfSpeech;
        private System.Windows.Forms.Label lblExplanation;
        private System.Windows.Forms.TextBox txtExplanation;
        private System.Windows.Forms.Label lblExampleSentence;
        private System.Windows.Forms.TextBox txtExampleSentence;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
    }
}
