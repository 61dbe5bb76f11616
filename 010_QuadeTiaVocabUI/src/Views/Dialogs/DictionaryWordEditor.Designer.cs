namespace QuadeTia.Vocab.UI.Views.Dialogs
{
    partial class DictionaryWordEditor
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
            this.chkIsLearned = new System.Windows.Forms.CheckBox();
            this.chkIsFavourite = new System.Windows.Forms.CheckBox();
            this.chkIsIgnored = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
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
            this.txtWord.Name = "txtWord";
            this.txtWord.ReadOnly = true;
            this.txtWord.Size = new System.Drawing.Size(250, 20);
            this.txtWord.TabIndex = 1;
            this.txtWord.TabStop = false;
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
            // chkIsLearned
            // 
            this.chkIsLearned.AutoSize = true;
            this.chkIsLearned.Location = new System.Drawing.Point(120, 180);
            this.chkIsLearned.Name = "chkIsLearned";
            this.chkIsLearned.Size = new System.Drawing.Size(65, 17);
            this.chkIsLearned.TabIndex = 8;
            this.chkIsLearned.Text = "Learned";
            this.chkIsLearned.UseVisualStyleBackColor = true;
            // 
            // chkIsFavourite
            // 
            this.chkIsFavourite.AutoSize = true;
            this.chkIsFavourite.Location = new System.Drawing.Point(200, 180);
            this.chkIsFavourite.Name = "chkIsFavourite";
            this.chkIsFavourite.Size = new System.Drawing.Size(70, 17);
            this.chkIsFavourite.TabIndex = 9;
            this.chkIsFavourite.Text = "Favourite";
            this.chkIsFavourite.UseVisualStyleBackColor = true;
            // 
            // chkIsIgnored
            // 
            this.chkIsIgnored.AutoSize = true;
            this.chkIsIgnored.Location = new System.Drawing.Point(290, 180);
            this.chkIsIgnored.Name = "chkIsIgnored";
            this.chkIsIgnored.Size = new System.Drawing.Size(62, 17);
            this.chkIsIgnored.TabIndex = 10;
            this.chkIsIgnored.Text = "Ignored";
            this.chkIsIgnored.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(214, 210);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(295, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DictionaryWordEditor
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 245);
            this.Controls.Add(this.lblWord);
            this.Controls.Add(this.txtWord);
            this.Controls.Add(this.lblPartsOfSpeech);
            this.Controls.Add(this.cmbPartsOfSpeech);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.txtExplanation);
            this.Controls.Add(this.lblExampleSentence);
            this.Controls.Add(this.txtExampleSentence);
            this.Controls.Add(this.chkIsLearned);
            this.Controls.Add(this.chkIsFavourite);
            this.Controls.Add(this.chkIsIgnored);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DictionaryWordEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Word Entry";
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
        private System.Windows.Forms.CheckBox chkIsLearned;
        private System.Windows.Forms.CheckBox chkIsFavourite;
        private System.Windows.Forms.CheckBox chkIsIgnored;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
