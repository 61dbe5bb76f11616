using System;
using System.Windows.Forms;
using QuadeTia.Vocab.Domain.BOs;
using QuadeTia.Vocab.Domain.BOs.Entities;
using CommonServiceLocator = QuadeTia.Vocab.Tiers_Hub.CommonServiceLocator;

namespace QuadeTia.Vocab.UI.Views.Dialogs
{
    /// <summary>
    /// Edits a dictionary entry (all but the word itself) and saves it with UpdateWord. After
    /// DialogResult.OK the Edited* values hold what was saved.
    /// </summary>
    public partial class DictionaryWordEditor : Form
    {
        private readonly DictionaryWord _word;

        public DictionaryWordEditor(DictionaryWord word)
        {
            InitializeComponent();
            _word = word;
            txtWord.Text = word.Word;
            // The stored text is put in before the offered names: put in after them, a name that
            // differs only in case ("noun") would be replaced by the offered one ("Noun").
            cmbPartsOfSpeech.Text = word.PartsOfSpeech;
            cmbPartsOfSpeech.Items.AddRange(Enum.GetNames(typeof(PartsOfSpeeches)));
            txtExplanation.Text = word.Explanation;
            txtExampleSentence.Text = word.ExampleSentence;
            chkIsLearned.Checked = word.IsLearned;
            chkIsFavourite.Checked = word.IsFavourite;
            chkIsIgnored.Checked = word.IsIgnored;
        }

        public string EditedPartsOfSpeech { get; private set; }
        public string EditedExplanation { get; private set; }
        public string EditedExampleSentence { get; private set; }
        public bool EditedIsLearned { get; private set; }
        public bool EditedIsFavourite { get; private set; }
        public bool EditedIsIgnored { get; private set; }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var edited = new DictionaryWord
            {
                Word = _word.Word,
                PartsOfSpeech = cmbPartsOfSpeech.Text,
                Explanation = txtExplanation.Text,
                ExampleSentence = txtExampleSentence.Text,
                IsLearned = chkIsLearned.Checked,
                IsFavourite = chkIsFavourite.Checked,
                IsIgnored = chkIsIgnored.Checked
            };
            using (var dictionaryService = CommonServiceLocator.GetDictionaryService())
            {
                var info = dictionaryService.UpdateWord(edited);
                if (!info.Success)
                {
                    MessageBox.Show(string.Format("Error updating the word '{0}'{1}{2}", _word.Word, Environment.NewLine, info.Message), "Failed!");
                    return;
                }
            }

            // UpdateWord trims the text fields of the entry it saves, so these are the stored values.
            EditedPartsOfSpeech = edited.PartsOfSpeech;
            EditedExplanation = edited.Explanation;
            EditedExampleSentence = edited.ExampleSentence;
            EditedIsLearned = edited.IsLearned;
            EditedIsFavourite = edited.IsFavourite;
            EditedIsIgnored = edited.IsIgnored;
            DialogResult = DialogResult.OK;
        }
    }
}
