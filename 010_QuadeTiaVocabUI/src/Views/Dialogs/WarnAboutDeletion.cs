using System;
using System.Windows.Forms;
using QuadeTia.Vocab.UI.Properties;

namespace QuadeTia.Vocab.UI.Views.Dialogs
{
    /// <summary>
    /// Asks Yes or No before a word is deleted. Ticking "Don't warn me again" turns off
    /// UserChoices.warnWordDeletion, so later deletions ask no more.
    /// </summary>
    public partial class WarnAboutDeletion : Form
    {
        public WarnAboutDeletion()
        {
            InitializeComponent();
        }

        private void answer_Click(object sender, EventArgs e)
        {
            if (chkDontWarnAgain.Checked)
            {
                UserChoices.Default.warnWordDeletion = false;
                UserChoices.Default.Save();
            }
        }
    }
}
