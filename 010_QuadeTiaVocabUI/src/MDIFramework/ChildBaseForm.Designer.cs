namespace QuadeTia.Vocab.UI.MDIFramework
{
    partial class ChildBaseForm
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
            this.SuspendLayout();
            // 
            // MotherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 519);
            this.Name = "MotherForm";
            this.Text = "MotherForm";
            this.Load += new System.EventHandler(this.MotherForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MotherForm_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
