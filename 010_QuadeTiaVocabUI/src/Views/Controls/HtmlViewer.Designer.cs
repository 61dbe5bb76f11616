namespace QuadeTia.Vocab.UI.Views.Controls
{
    partial class HtmlViewer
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.webBrowserForHtmlViewer = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowserForHtmlViewer
            // 
            this.webBrowserForHtmlViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserForHtmlViewer.Location = new System.Drawing.Point(0, 0);
            this.webBrowserForHtmlViewer.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserForHtmlViewer.Name = "webBrowserForHtmlViewer";
            this.webBrowserForHtmlViewer.Size = new System.Drawing.Size(401, 231);
            this.webBrowserForHtmlViewer.TabIndex = 0;
            // 
            // HtmlViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowserForHtmlViewer);
            this.Name = "HtmlViewer";
            this.Size = new System.Drawing.Size(401, 231);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowserForHtmlViewer;
    }
}
