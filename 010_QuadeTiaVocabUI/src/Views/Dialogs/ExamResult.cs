using System;
using System.Windows.Forms;
using CommonServiceLocator = QuadeTia.Vocab.Tiers_Hub.CommonServiceLocator;

namespace QuadeTia.Vocab.UI.Views.Dialogs
{
    /// <summary>
    /// Shows the latest result from the exam history; opened when a practice test ends.
    /// </summary>
    public partial class ExamResult : Form
    {
        public ExamResult()
        {
            InitializeComponent();
        }

        private void ExamResult_Load(object sender, EventArgs e)
        {
            var resultHtml = CommonServiceLocator.GetExamHistoryService().GetLatestExamResult();
            // Mono's WebBrowser has no HTML engine on Linux: its page never loads, and HtmlContent
            // waits for a loaded page before it sets a new one, so the result is only handed over
            // where a page can load.
            if (Type.GetType("Mono.Runtime") == null)
                htmlViewerResult.HtmlContent = resultHtml;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                htmlViewerResult.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error printing the exam result.");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
