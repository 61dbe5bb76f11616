using System;
using System.Windows.Forms;
using CommonServiceLocator = QuadeTia.Vocab.Tiers_Hub.CommonServiceLocator;

namespace QuadeTia.Vocab.UI.Views.Dialogs
{
    /// <summary>
    /// Changes the spelling of a dictionary word and keeps its other fields. Closes with
    /// DialogResult.OK once the word is changed.
    /// </summary>
    public partial class WordChanger : Form
    {
        private readonly string _word;

        public WordChanger(string word)
        {
            InitializeComponent();
            _word = word;
            txtOldWord.Text = word;
            txtNewWord.Text = word;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            var newWord = txtNewWord.Text.Trim();
            using (var dictionaryService = CommonServiceLocator.GetDictionaryService())
            {
                var dictWord = dictionaryService.GetDictionaryWord(_word);
                if (dictWord == null)
                {
                    MessageBox.Show(string.Format("The word '{0}' does not exist in the dictionary!", _word));
                    return;
                }

                // The repository finds an entry by its word, so a new spelling is stored as a new
                // entry with the old one's fields, and the old entry is deleted after that. The
                // insert refuses an empty word and one already stored.
                var info = dictionaryService.InsertNewWord(newWord, dictWord.PartsOfSpeech, dictWord.Explanation, dictWord.ExampleSentence,
                                                           dictWord.IsLearned, dictWord.IsIgnored, dictWord.IsFavourite);
                if (!info.Success)
                {
                    MessageBox.Show(string.Format("Error changing the word '{0}'{1}{2}", _word, Environment.NewLine, info.Message), "Failed!");
                    return;
                }

                info = dictionaryService.DeleteWord(_word);
                if (!info.Success)
                    MessageBox.Show(string.Format("The word '{0}' was added, but the old word '{1}' could not be deleted.{2}{3}", newWord, _word, Environment.NewLine, info.Message), "Failed!");
            }

            DialogResult = DialogResult.OK;
        }
    }
}
