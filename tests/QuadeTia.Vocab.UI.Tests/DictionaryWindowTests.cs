/*
 * Drives the dictionary window and its dialogs through the main window held by UiFixture, which
 * every test in the UI collection shares. Each test seeds words with SetWords, opens the window
 * and acts on controls found by name. ui.Ui wraps calls that read or change controls and returns
 * their value. ui.Post is used where a click opens a modal dialog or message box, which the test
 * then finds with WaitForForm or reads and dismisses with CloseMessageBox. ui.Until waits for the
 * grid or buttons to reach a state. Results are checked in the grid, through a separate dictionary
 * service, and by reloading settings to show they were saved.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using QuadeTia.Vocab.Tiers_Hub;
using QuadeTia.Vocab.UI.MDIFramework;
using QuadeTia.Vocab.UI.Properties;
using QuadeTia.Vocab.UI.Views;
using QuadeTia.Vocab.UI.Views.Dialogs;
using Xunit;
using static QuadeTia.Vocab.UI.Tests.UiFixture;

namespace QuadeTia.Vocab.UI.Tests
{
    /// <summary>Job 2: the dictionary window (SearchWindow) and its dialogs, through the main window.</summary>
    [Collection(UiCollection.Name)]
    public class DictionaryWindowTests
    {
        private readonly UiFixture ui;

        /// <summary>
        /// Closing every child window first means no window left open by an earlier test is reused.
        /// </summary>
        public DictionaryWindowTests(UiFixture ui)
        {
            this.ui = ui;
            ui.CloseChildren();
        }

        private static DataGridView Grid(Form window)
        {
            return Find<DataGridView>(window, "dictionaryDataGridView");
        }

        /// <summary>The words the grid shows; call inside ui.Ui.</summary>
        private static string[] Words(Form window)
        {
            // Reads the word column of every grid row in its current order; each cell value is
            // cast to string.
            return Grid(window).Rows.Cast<DataGridViewRow>().Select(aRow => (string)aRow.Cells["wordDataGridViewTextBoxColumn"].Value).ToArray();
        }

        private void UntilWords(Form window, params string[] words)
        {
            // Waits instead of asserting at once because the grid changes after dialogs and
            // clicks. The joined words describe what is being waited for.
            ui.Until(() => Words(window).SequenceEqual(words), "the grid to show " + string.Join(", ", words));
        }

        private void SelectFirstRow(Form window)
        {
            // Selects row 0, which is the first word in the grid's order. The edit, change and
            // delete actions then act on that row.
            ui.Ui(() => Grid(window).Rows[0].Selected = true);
        }

        [Fact]
        public void ListsAllWordsFiltersAsYouTypeAndSearches()
        {
            // Inserted out of order; the grid lists them alphabetically.
            ui.SetWords("banana", "apricot", "apple");
            var window = ui.Open(WindowNames.SearchWindow);
            Assert.Equal(new[] { "apple", "apricot", "banana" }, ui.Ui(() => Words(window)));

            // Typing in the keyword box filters the list by the start of the word; the box has its width to be typed into.
            Assert.Equal(150, ui.Ui(() => Item(window, "txtKeyWord").Width));
            ui.Ui(() =>
            {
                var keyWord = (ToolStripTextBox)Item(window, "txtKeyWord");
                // The focus goes to the box before the text changes, so the change filters at
                // once.
                keyWord.Focus();
                keyWord.Text = "ap";
            });
            // Filtering on "ap" keeps apple and apricot, in alphabetical order.
            Assert.Equal(new[] { "apple", "apricot" }, ui.Ui(() => Words(window)));

            // Text put in by code (no focus) waits for the search button.
            ui.Ui(() =>
            {
                // Moving focus to the grid leaves the box unfocused, so the list keeps its two
                // filtered words until the search button is clicked.
                Grid(window).Focus();
                Item(window, "txtKeyWord").Text = "ban";
            });
            Assert.Equal(2, ui.Ui(() => Words(window).Length));
            ui.Ui(() => Item(window, "btnFullTextSearch").PerformClick());
            Assert.Equal(new[] { "banana" }, ui.Ui(() => Words(window)));

            // Load all brings back every word and also empties the keyword box.
            ui.Ui(() => Item(window, "btnLoadAll").PerformClick());
            Assert.Equal(new[] { "apple", "apricot", "banana" }, ui.Ui(() => Words(window)));
            Assert.Equal("", ui.Ui(() => Item(window, "txtKeyWord").Text));
        }

        [Fact]
        public void AddsWordsAndRefusesAnEmptyOrDuplicateWordWithAMessage()
        {
            ui.SetWords("apple");
            var window = ui.Open(WindowNames.SearchWindow);
            // Posted because the click opens the NewWordInput dialog, which the test then finds
            // with WaitForForm.
            ui.Post(() => Item(window, "bindingNavigatorAddNewItem").PerformClick());
            var dialog = ui.WaitForForm<NewWordInput>();

            // An empty word is answered with a message box. Post leaves that box for
            // CloseMessageBox to read and dismiss.
            ui.Post(() => Find<Button>(dialog, "btnAdd").PerformClick());
            Assert.Contains("Word cannot be null or empty", ui.CloseMessageBox());
            ui.Post(() =>
            {
                Find<TextBox>(dialog, "txtWord").Text = "apple";
                Find<Button>(dialog, "btnAdd").PerformClick();
            });
            Assert.Contains("The Word 'apple' already exists.", ui.CloseMessageBox());

            // All these clicks run in one Ui call. The dialog stays open after each add, so cherry
            // and then damson are added before Close.
            ui.Ui(() =>
            {
                Find<TextBox>(dialog, "txtWord").Text = "cherry";
                var partsOfSpeech = Find<ComboBox>(dialog, "cmbPartsOfSpeech");
                // The part of speech is picked by finding "Noun" in the combo's own items.
                partsOfSpeech.SelectedIndex = partsOfSpeech.Items.IndexOf("Noun");
                Find<TextBox>(dialog, "txtExplanation").Text = "a small red fruit";
                Find<Button>(dialog, "btnAdd").PerformClick();
                Find<TextBox>(dialog, "txtWord").Text = "damson";
                Find<Button>(dialog, "btnAdd").PerformClick();
                Find<Button>(dialog, "btnClose").PerformClick();
            });
            // The list is filtered to the last word added.
            UntilWords(window, "damson");
            // A separate service reads the database directly, independent of what the grid shows;
            // using disposes it.
            using (var service = CommonServiceLocator.GetDictionaryService())
            {
                Assert.Equal(new[] { "apple", "cherry", "damson" }, service.ListDictionaryWords(true).Select(aWord => aWord.Word));
                var cherry = service.GetDictionaryWord("cherry");
                Assert.Equal(new[] { "Noun", "a small red fruit" }, new[] { cherry.PartsOfSpeech, cherry.Explanation });
            }
        }

        [Fact]
        public void EditsTheSelectedWordEntry()
        {
            ui.SetWords("apple");
            var window = ui.Open(WindowNames.SearchWindow);
            SelectFirstRow(window);
            ui.Post(() => Item(window, "dictionaryBindingNavigatorEdit").PerformClick());
            var editor = ui.WaitForForm<DictionaryWordEditor>();
            // The words SetWords stores carry the explanation "meaning of" followed by the word,
            // as the assertions here and below show.
            Assert.Equal("meaning of apple", ui.Ui(() => Find<TextBox>(editor, "txtExplanation").Text));
            ui.Ui(() =>
            {
                // The explanation is typed with spaces around it; it is checked in trimmed form
                // afterwards.
                Find<TextBox>(editor, "txtExplanation").Text = " a round fruit ";
                Find<CheckBox>(editor, "chkIsFavourite").Checked = true;
                Find<Button>(editor, "btnSave").PerformClick();
            });

            // Waits for the favourite column to turn true, which shows the grid has taken the
            // saved edit.
            ui.Until(() => (bool)Grid(window).Rows[0].Cells["isFavouriteDataGridViewCheckBoxColumn"].Value, "the grid to show the edit");
            Assert.Equal("a round fruit", ui.Ui(() => Grid(window).Rows[0].Cells["explanationDataGridViewTextBoxColumn"].Value));
            using (var service = CommonServiceLocator.GetDictionaryService())
            {
                var apple = service.GetDictionaryWord("apple");
                // The explanation is trimmed, the part of speech is kept, favourite is set and
                // learned is left false.
                Assert.Equal(new object[] { "a round fruit", "noun", true, false }, new object[] { apple.Explanation, apple.PartsOfSpeech, apple.IsFavourite, apple.IsLearned });
            }
        }

        [Fact]
        public void ChangesTheSpellingOfTheSelectedWordAndKeepsItsEntry()
        {
            // A misspelled word is marked learned before the window opens, so the test can show
            // the flag survives the change of spelling.
            ui.SetWords("aple");
            using (var service = CommonServiceLocator.GetDictionaryService())
            {
                var word = service.GetDictionaryWord("aple");
                word.IsLearned = true;
                Assert.True(service.UpdateWord(word).Success);
            }
            var window = ui.Open(WindowNames.SearchWindow);
            SelectFirstRow(window);
            // The change-spelling command is reached through the grid's context menu.
            ui.Post(() => Grid(window).ContextMenuStrip.Items["changeTheSelectedWordToolStripMenuItem"].PerformClick());
            var changer = ui.WaitForForm<WordChanger>();
            ui.Ui(() =>
            {
                Find<TextBox>(changer, "txtNewWord").Text = "apple";
                Find<Button>(changer, "btnChange").PerformClick();
            });

            UntilWords(window, "apple");
            using (var service = CommonServiceLocator.GetDictionaryService())
            {
                // The old spelling is gone. The new one keeps the part of speech, explanation,
                // example and learned flag of the old entry.
                Assert.Null(service.GetDictionaryWord("aple"));
                var apple = service.GetDictionaryWord("apple");
                Assert.Equal(new object[] { "noun", "meaning of aple", "An example of aple.", true }, new object[] { apple.PartsOfSpeech, apple.Explanation, apple.ExampleSentence, apple.IsLearned });
            }
        }

        [Fact]
        public void DeletesAWordAfterTheWarningAndWithoutItOnceToldNotToWarn()
        {
            // Set in memory so the first delete shows the warning whatever earlier tests left in
            // the settings.
            UserChoices.Default.warnWordDeletion = true;
            ui.SetWords("apple", "banana", "cherry");
            var window = ui.Open(WindowNames.SearchWindow);

            SelectFirstRow(window);
            ui.Post(() => Item(window, "bindingNavigatorDeleteItem").PerformClick());
            var warning = ui.WaitForForm<WarnAboutDeletion>();
            // Answering No deletes nothing, so three words remain.
            ui.Ui(() => Find<Button>(warning, "btnNo").PerformClick());
            // Waits until the warning has closed before counting rows and clicking delete again.
            ui.Until(() => !warning.Visible, "the warning to close");
            Assert.Equal(3, ui.Ui(() => Words(window).Length));

            // No new selection is made; apple is still selected, as the success message names it.
            ui.Post(() => Item(window, "bindingNavigatorDeleteItem").PerformClick());
            warning = ui.WaitForForm<WarnAboutDeletion>();
            ui.Ui(() =>
            {
                // Ticking the box together with Yes both deletes the word and turns the warning
                // off.
                Find<CheckBox>(warning, "chkDontWarnAgain").Checked = true;
                Find<Button>(warning, "btnYes").PerformClick();
            });
            Assert.Equal("Successfully deleted the word 'apple'", ui.CloseMessageBox());
            UntilWords(window, "banana", "cherry");
            // Reloading from disk shows the choice was saved, not only changed in memory.
            UserChoices.Default.Reload();
            Assert.False(UserChoices.Default.warnWordDeletion);

            // No warning now: the next message is the deletion's.
            SelectFirstRow(window);
            ui.Post(() => Item(window, "bindingNavigatorDeleteItem").PerformClick());
            // With the warning off, the first message box is the deletion's confirmation.
            Assert.Equal("Successfully deleted the word 'banana'", ui.CloseMessageBox());
            UntilWords(window, "cherry");
            using (var service = CommonServiceLocator.GetDictionaryService())
                Assert.Equal(new[] { "cherry" }, service.ListDictionaryWords(true).Select(aWord => aWord.Word));
        }

        [Fact]
        public void RecitesTheSelectedWordThroughTheSpeechStandIn()
        {
            ui.SetWords("apple");
            // Speech output is written as .wav files to the folder named by SPEECH_WAV_DIR. Its
            // listing is taken before speaking so the new file can be told apart.
            var wavFolder = Environment.GetEnvironmentVariable("SPEECH_WAV_DIR");
            var before = Directory.GetFiles(wavFolder);
            var window = ui.Open(WindowNames.SearchWindow);
            SelectFirstRow(window);

            // While it speaks, play is off and stop is on; SpeakCompleted turns them back.
            Assert.Equal(new[] { false, true }, ui.Ui(() =>
            {
                // The button states are read in the same Ui call as the click, so they are
                // captured while the speech is still running.
                Item(window, "toolStripButtonPlayWords").PerformClick();
                return new[] { Item(window, "toolStripButtonPlayWords").Enabled, Item(window, "toolStripButtonStop").Enabled };
            }));
            ui.Until(() => Item(window, "toolStripButtonPlayWords").Enabled && !Item(window, "toolStripButtonStop").Enabled, "the recitation to end");
            // Exactly one new file must appear. A size above 20000 bytes shows that sound was
            // written into it.
            var wav = Directory.GetFiles(wavFolder).Except(before).Single();
            Assert.True(new FileInfo(wav).Length > 20000);
        }

        /// <summary>A saved voice that is no longer installed gives way to the first voice, selected and shown.</summary>
        [Fact]
        public void FallsBackToTheFirstVoiceWhenTheSavedVoiceIsNotInstalled()
        {
            // The saved voice name matches no item in the voice list.
            MemorizerUIStates.Default.voiceName = "No Such Voice";
            var window = ui.Open(WindowNames.SearchWindow);
            Assert.Equal(new object[] { 0, true }, ui.Ui(() =>
            {
                var voices = (ToolStripComboBox)Item(window, "toolStripComboBoxVoices");
                // The fallback selects index 0 and shows that first item's text.
                return new object[] { voices.SelectedIndex, voices.Text == (string)voices.Items[0] };
            }));
        }

        /// <summary>With no voice for the culture (espeak-ng has none for Faroese) play and recite are both off.</summary>
        [Fact]
        public void ReciteIsOffWhenNoVoiceIsInstalled()
        {
            ui.Post(() =>
            {
                // The culture is set on the thread that handles the click, so the window it opens
                // sees Faroese. Post is needed because the no-voice message box opens before the
                // window.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("fo-FO");
                Item(ui.Main, "toolStripButtonSearchWindow").PerformClick();
            });
            // The message comes first; the window opens after it is closed.
            Assert.Contains("You do not have any voice installed", ui.CloseMessageBox());
            var window = ui.WaitForForm<SearchWindow>();
            // Both the play button and the grid's recite menu item are disabled.
            Assert.Equal(new[] { false, false }, ui.Ui(() => new[] { Item(window, "toolStripButtonPlayWords").Enabled, Grid(window).ContextMenuStrip.Items["reciteToolStripMenuItem"].Enabled }));
        }

        [Fact]
        public void SavesTheChosenVoiceAndDictionarySource()
        {
            var window = ui.Open(WindowNames.SearchWindow);
            var chosen = ui.Ui(() =>
            {
                var voices = (ToolStripComboBox)Item(window, "toolStripComboBoxVoices");
                var source = (ToolStripComboBox)Item(window, "cmbDicSource");
                voices.Focus();
                // Picks the last voice, or the first if the last is already chosen, so the choice
                // changes whenever more than one voice is installed.
                voices.SelectedIndex = voices.SelectedIndex == voices.Items.Count - 1 ? 0 : voices.Items.Count - 1;
                // Toggles the source between index 0 and 1: 0 becomes 1 and 1 becomes 0.
                source.SelectedIndex = 1 - source.SelectedIndex;
                return new[] { voices.Text, source.Text };
            });
            // Both settings stores are reloaded from disk while the window is still open, which
            // shows the choices were saved when they changed.
            MemorizerUIStates.Default.Reload();
            Settings.Default.Reload();
            Assert.Equal(chosen, new[] { MemorizerUIStates.Default.voiceName, Settings.Default.dictionaryOnlineSource });

            // After the window is closed and reopened, it must show both saved choices again.
            ui.CloseChildren();
            window = ui.Open(WindowNames.SearchWindow);
            Assert.Equal(chosen, ui.Ui(() => new[] { Item(window, "toolStripComboBoxVoices").Text, Item(window, "cmbDicSource").Text }));
        }
    }
}
