/*
 * Drives the practice window through the shared UI fixture. The tests cover starting a test,
 * answering and timing out questions, saving the exam result and learned flags, reporting a
 * database error or too few words, and keeping the window's options across close and open.
 * StartTest turns off every option that changes which words are asked or how they are scored, then
 * waits for the first answer choice to appear. Results are read back through the exam history and
 * dictionary services. One test renames a table with plain SQL so that question generation fails.
 */
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuadeTia.Vocab.DAL;
using QuadeTia.Vocab.Domain.BOs.Entities;
using QuadeTia.Vocab.SharedResources;
using QuadeTia.Vocab.Tiers_Hub;
using QuadeTia.Vocab.UI.MDIFramework;
using QuadeTia.Vocab.UI.Properties;
using QuadeTia.Vocab.UI.Views.Dialogs;
using Xunit;
using static QuadeTia.Vocab.UI.Tests.UiFixture;

namespace QuadeTia.Vocab.UI.Tests
{
    [Collection(UiCollection.Name)]
    public class PracticeTests
    {
        /// <summary>
        /// Twelve words already in alphabetical order, two more than the ten the window requires.
        /// Skip(3) leaves nine, one too few.
        /// </summary>
        private static readonly string[] TwelveWords = { "able", "acid", "bold", "calm", "dawn", "echo", "fern", "gale", "hymn", "iris", "jolt", "kite" };
        private readonly UiFixture ui;

        public PracticeTests(UiFixture ui)
        {
            this.ui = ui;
            ui.CloseChildren();
        }

        /// <summary>
        /// Opens the practice window and starts a test of the first words in alphabetical order, with
        /// "update the answered words as learned" ticked in the window.
        /// </summary>
        private Form StartTest(int questions, int secondsPerQuestion)
        {
            var practice = ui.Open(WindowNames.Practice);
            ui.Ui(() =>
            {
                // NumericUpDown takes a decimal, so the int is converted on assignment.
                Find<NumericUpDown>(practice, "numericUpDownQuestionLimit").Value = questions;
                // With random choice, favourites only, a letter filter, repeat avoidance, an
                // overall time limit and negative marking all off, the questions follow
                // alphabetical order.
                foreach (var aName in new[] { "chkDontRepeatPreviousQ", "chkQuestionFavouritesOnly", "chkQuestionRandomFromDictionary", "chkSpecificAlphabet", "chkExamEndsIn", "chkNegativeMarkOnWrongAnswer" })
                    Find<CheckBox>(practice, aName).Checked = false;
                Find<CheckBox>(practice, "chkUpdateLearnedIfCorrect").Checked = true;
                // A per-question timer is set only when secondsPerQuestion is positive; 0 leaves
                // questions untimed.
                Find<CheckBox>(practice, "chkQuestionExpiringSecs").Checked = secondsPerQuestion > 0;
                if (secondsPerQuestion > 0)
                    Find<NumericUpDown>(practice, "numericUpDownQExpiringSecs").Value = secondsPerQuestion;
                Find<Button>(practice, "btnStart").PerformClick();
            });
            // The first answer choice becoming visible marks that the questions are generated and
            // the first is shown.
            ui.Until(() => Find<RadioButton>(practice, "rdoAnswerChoice0").Visible, "the first question");
            return practice;
        }

        private ExamHistory LatestExam()
        {
            // The exam with the highest ID, or null when the history is empty. Tests compare IDs
            // before and after to prove a new exam was saved.
            return CommonServiceLocator.GetExamHistoryService().ListExamHistory(false).OrderBy(aExam => aExam.ID).LastOrDefault();
        }

        /// <summary>
        /// Job 4: a test of two questions with five choices each; the first answered right, the second
        /// left; Next on the last question ends it. The result is saved in the exam history, the right
        /// answer's word is marked learned (as the window's checkbox says, not the saved setting) and the
        /// result dialog opens.
        /// </summary>
        [Fact]
        public void PracticeTestAsksAnswersAndSavesTheResult()
        {
            ui.SetWords(TwelveWords);
            // Set false in memory while StartTest ticks the window's box, so a learned mark can
            // only come from the box.
            Settings.Default.updateAsLearnedIfCorrected = false;
            var before = LatestExam();
            var practice = StartTest(2, 0);

            // The five choices are rdoAnswerChoice0 to rdoAnswerChoice4.
            var choices = ui.Ui(() => Enumerable.Range(0, 5).Select(i => Find<RadioButton>(practice, "rdoAnswerChoice" + i)).ToArray());
            Assert.Equal("able", ui.Ui(() => Find<Label>(practice, "lblQuestionWord").Text));
            // All five choice texts differ.
            Assert.Equal(5, ui.Ui(() => choices.Select(aChoice => aChoice.Text).Distinct().Count()));
            ui.Ui(() =>
            {
                // The correct choice is the one reading "meaning of able". It is focused and then
                // checked, as a click would do.
                var right = choices.Single(aChoice => aChoice.Text == "meaning of able");
                right.Focus();
                right.Checked = true;
                Find<Button>(practice, "btnMoveNext").PerformClick();
            });
            Assert.Equal("acid", ui.Ui(() => Find<Label>(practice, "lblQuestionWord").Text));
            // Next with no choice checked on the last question ends the test, which counts as a
            // wrong answer.
            ui.Ui(() => Find<Button>(practice, "btnMoveNext").PerformClick());

            var result = ui.WaitForForm<ExamResult>();
            ui.Ui(() => result.Close());
            var exam = LatestExam();
            // before?.ID is null when no exam existed yet, so the check also works on an empty
            // history.
            Assert.NotEqual(before?.ID, exam.ID);
            // One correct answer out of two questions.
            Assert.Equal(new[] { 1, 2 }, new[] { exam.NumberCorrected, exam.NumberQuestioned });
            using (var service = CommonServiceLocator.GetDictionaryService())
                Assert.Equal(new[] { true, false }, new[] { service.GetDictionaryWord("able").IsLearned, service.GetDictionaryWord("acid").IsLearned });
            // The start button shows again, so the window is ready for another test.
            Assert.True(ui.Ui(() => Find<Button>(practice, "btnStart").Visible));
        }

        /// <summary>When the last question's time runs out the test ends by itself and its result is saved.</summary>
        [Fact]
        public void PracticeTestEndsWhenTheLastQuestionExpires()
        {
            ui.SetWords(TwelveWords);
            var before = LatestExam();
            // One question with a one-second limit and no answer given.
            StartTest(1, 1);
            var result = ui.WaitForForm<ExamResult>();
            ui.Ui(() => result.Close());
            Assert.NotEqual(before?.ID, LatestExam().ID);
        }

        private static void Sql(string sql)
        {
            // Opens a connection to the same database file the application uses and disposes it
            // after the single statement.
            using (var connection = new SQLiteConnection(DBMManager.GetSQLConnectionString(AppConstants.DictionaryDatabaseFilePath)))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>A database error while the questions are generated is shown and the window stays ready to start.</summary>
        [Fact]
        public void PracticeTestReportsAFailedQuestionGeneration()
        {
            ui.SetWords(TwelveWords);
            var practice = ui.Open(WindowNames.Practice);
            // Renamed so that the start fails on the missing table. The message must name
            // examWords.
            Sql("ALTER TABLE examWords RENAME TO examWordsAside");
            try
            {
                ui.Post(() =>
                {
                    Find<CheckBox>(practice, "chkDontRepeatPreviousQ").Checked = true;
                    Find<Button>(practice, "btnStart").PerformClick();
                });
                Assert.Contains("examWords", ui.CloseMessageBox());
            }
            finally
            {
                // Restored in finally, so later tests find the table even when the assertion above
                // fails.
                Sql("ALTER TABLE examWordsAside RENAME TO examWords");
            }
            Assert.True(ui.Ui(() => Find<Button>(practice, "btnStart").Visible));
        }

        [Fact]
        public void PracticeTestIsRefusedWithFewerThanTenWords()
        {
            // Nine words.
            ui.SetWords(TwelveWords.Skip(3).ToArray());
            var practice = ui.Open(WindowNames.Practice);
            ui.Post(() => Find<Button>(practice, "btnStart").PerformClick());
            Assert.Contains("Please add at least 10 words to attend practice test.", ui.CloseMessageBox());
            Assert.True(ui.Ui(() => Find<Button>(practice, "btnStart").Visible));
        }

        /// <summary>
        /// The window's options are saved (to the settings file) when it closes and shown again when it
        /// opens; its main window button shows whether it is loaded.
        /// </summary>
        [Fact]
        public void PracticeOptionsAreSavedOnCloseAndRestoredOnOpen()
        {
            var practice = ui.Open(WindowNames.Practice);
            ui.Ui(() =>
            {
                Find<NumericUpDown>(practice, "numericUpDownQuestionLimit").Value = 7;
                Find<CheckBox>(practice, "chkSpecificAlphabet").Checked = true;
                // Index 3, which the reopened combo shows as "D".
                Find<ComboBox>(practice, "cmbSpecificAlphabet").SelectedIndex = 3;
                Find<CheckBox>(practice, "chkNegativeMarkOnWrongAnswer").Checked = true;
                Find<NumericUpDown>(practice, "numericUpDownNegtativeMark").Value = 0.5m;
                practice.Close();
            });
            // After closing, the main window's practice button goes back to SystemColors.Control.
            // While the window is open it shows LoadedTabColor, as checked after reopening.
            Assert.Equal(SystemColors.Control, ui.Ui(() => Item(ui.Main, "toolStripButtonPractice").BackColor));
            // Reloaded from disk to show the options were written when the window closed.
            PracticeTestUIStates.Default.Reload();
            Assert.Equal(7, PracticeTestUIStates.Default.totalNumberQuestion);
            Assert.Equal(0.5m, PracticeTestUIStates.Default.NegativeMarkHowMuchForWrongAnswer);

            practice = ui.Open(WindowNames.Practice);
            Assert.Equal(Settings.Default.LoadedTabColor, ui.Ui(() => Item(ui.Main, "toolStripButtonPractice").BackColor));
            // The NumericUpDown values are decimals, hence 7m and 0.5m.
            Assert.Equal(new object[] { 7m, true, "D", true, 0.5m }, ui.Ui(() => new object[]
            {
                Find<NumericUpDown>(practice, "numericUpDownQuestionLimit").Value,
                Find<CheckBox>(practice, "chkSpecificAlphabet").Checked,
                Find<ComboBox>(practice, "cmbSpecificAlphabet").Text,
                Find<CheckBox>(practice, "chkNegativeMarkOnWrongAnswer").Checked,
                Find<NumericUpDown>(practice, "numericUpDownNegtativeMark").Value
            }));
        }
    }
}
