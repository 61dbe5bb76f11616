/*
 * Wraps a docked WebBrowser so callers can set and read HTML as a string and print it. The
 * constructor and the HtmlContent setter both pump the message loop with Application.DoEvents
 * until the browser is ready, because the control loads documents asynchronously.
 */
using System.Windows.Forms;

namespace QuadeTia.Vocab.UI.Views.Controls
{
    public partial class HtmlViewer : UserControl
    {
        public HtmlViewer()
        {
            InitializeComponent();
            webBrowserForHtmlViewer.DocumentText = string.Empty;
            if (webBrowserForHtmlViewer.Document != null)
                while (webBrowserForHtmlViewer.Document.Body == null)
                    Application.DoEvents();
        }
        #region public properties
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string HtmlContent
        {
            get
            {
                return webBrowserForHtmlViewer.DocumentText;
            }
            set
            {
                // Blocks until the previous document finishes loading, processing window messages
                // meanwhile so that the load can progress.
                while (webBrowserForHtmlViewer.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }
                webBrowserForHtmlViewer.DocumentText = value;
            }
        }
        #endregion

        #region public methods
        public void Print()
        {
            webBrowserForHtmlViewer.ShowPrintDialog();
        }
        #endregion
    }
}
