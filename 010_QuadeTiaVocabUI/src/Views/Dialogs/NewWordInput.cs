using System;
using System.Windows.Forms;
using QuadeTia.Vocab.Domain.BOs;
using CommonServiceLocator = QuadeTia.Vocab.Tiers_Hub.CommonServiceLocator;

namespace QuadeTia.Vocab.UI.Views.Dialogs
{
    /// <summary>
    /// Adds new words to the dictionary, one after another, until the dialog is closed.
    /// WordAdded tells the caller whether any word went in; LastEnteredWord is the last one added.
    /// </summary>
    public partial class NewWordInput : Form
    {
        public NewWordInput()
        {
            InitializeComponent();
            cmbPartsOfSpeech.Items.AddRange(Enum.GetNames(typeof(PartsOfSpeeches)));
        }

        public bool WordAdded { get; private set; }

        public string LastEnteredWord { get; private set; }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var word = txtWord.Text.Trim();
            using (var dictionaryService = CommonServiceLocator.GetDictionaryService())
            {
                // The service refuses an empty word and the repository a word already stored; both
                // come back as a failed TaskResult with the reason in its message.
                var info = dictionaryService.InsertNewWord(word, cmbPartsOfSpeech.Text, txtExplanation.Text, txtExampleSentence.Text);
                if (!info.Success)
                {
                    MessageBox.Show(string.Format("Error adding the word '{0}'{1}{2}", word, Environment.NewLine, info.Message), "Failed!");
                    return;
                }
            }

            WordAdded = true;
            LastEnteredWord = word;
            lblStatus.Text = string.Format("The word '{0}' was added.", word);
            txtWord.Clear();
            cmbPartsOfSpeech.Text = string.Empty;
            txtExplanation.Clear();
            txtExampleSentence.Clear();
            txtWord.Focus();
        }
    }
}
