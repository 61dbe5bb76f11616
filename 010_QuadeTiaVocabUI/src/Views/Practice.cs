/*
 * Runs a timed multiple-choice vocabulary practice exam. The user sets query and timing options, a
 * background worker asks the dictionary service for questions, and the form then steps through
 * them one at a time. The questions array is the shared state: the binding source's Position
 * indexes it, the answer radios write the candidate's pick into the current entry, and the stop
 * handler passes it to the exam history service for scoring and saving. Two timers count elapsed
 * exam minutes and seconds on the current question, can end the exam or skip a question, and drive
 * three-digit image displays. Option controls are restored from stored settings on load and
 * written back on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Speech;
using System.Speech.Synthesis;
using QuadeTia.Vocab.SharedResources;
using QuadeTia.Vocab.Tiers_Hub;
using QuadeTia.Vocab.UI.MDIFramework;
using QuadeTia.Vocab.UI.UILogic;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using QuadeTia.Vocab.Domain.BOs.Entities;
using QuadeTia.Vocab.Domain.Services;
using QuadeTia.Vocab.UI.Views.Dialogs;

namespace QuadeTia.Vocab.UI.Views
{
    public class Practice : ChildBaseForm
    {
        #region memebers
        /// <summary>
        /// Owned by this form and disposed in Dispose; it speaks the time-up message when a timer
        /// ends the exam.
        /// </summary>
        private readonly SpeechSynthesizer _speaker = new SpeechSynthesizer();
        /// <summary>
        /// Incremented once per tick of the minute timer (60000 ms interval), reset to 0 when an
        /// exam starts, and shown through updateMinuteDigits.
        /// </summary>
        private int elapsedExamMinutes = 0;
        /// <summary>
        /// Seconds spent on the current question: incremented by the 1000 ms timer, and reset to 0
        /// at exam start and whenever the binding source moves to another question.
        /// </summary>
        private int elapsedQuestionSeconds = 0;
        /// <summary>
        /// Recreated on each Start click and disposed in its completed handler; the IsBusy check in
        /// btnStart_Click stops a second generation while one is running.
        /// </summary>
        private BackgroundWorker questionGenerator;
        /// <summary>
        /// Set when the exam actually begins, after questions are loaded, and passed to
        /// GenerateResult when the exam stops.
        /// </summary>
        private DateTime examStarted;
        private readonly IWordDictionaryService _dictService;
        private readonly IExamHistoryService _examService;
        /// <summary>
        /// Written on the worker thread in generateQuestions, bound to questionBindingSource on the
        /// UI thread, filled with the candidate's answers, and set to null after each exam is
        /// saved.
        /// </summary>
        private Question[] questions;
        #endregion

        #region Constructor
        /// <summary>
        /// Services come from the service locator. Voice selection falls back to the first
        /// installed voice when no name is stored, and also when selecting the stored name throws,
        /// as SelectVoice does for a voice that is not installed.
        /// </summary>
        public Practice()
        {
            InitializeComponent();
            _dictService = CommonServiceLocator.GetDictionaryService();
            _examService = CommonServiceLocator.GetExamHistoryService();
            // SpeechSynthesizer volume runs from 0 to 100, so this is full volume; the rate comes
            // from the stored voice speed setting.
            _speaker.Volume = 100;
            _speaker.Rate = Properties.MemorizerUIStates.Default.voiceSpeed;
            try
            {
                if (!string.IsNullOrEmpty(Properties.MemorizerUIStates.Default.voiceName))
                {
                    _speaker.SelectVoice(Properties.MemorizerUIStates.Default.voiceName);
                }
                else
                {
                    string[] voiceNames = Helpers.GetVoiceNames(_speaker);
                    if (voiceNames.Length > 0)
                        _speaker.SelectVoice(voiceNames[0]);
                }
            }
            catch
            {
                // When the list of voice names is empty, no voice is selected and the synthesizer
                // keeps its default.
                string[] voiceNames = Helpers.GetVoiceNames(_speaker);
                if (voiceNames.Length > 0)
                    _speaker.SelectVoice(voiceNames[0]);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Restores every option control from stored settings; Practice_FormClosing writes the same
        /// properties back, so a setting added to one method needs the matching line in the other.
        /// Where a restored Checked value differs from the designer default, the CheckedChanged
        /// handlers fire and enable the number boxes and letter list that the designer creates
        /// disabled.
        /// </summary>
        private void Practice_Load(object sender, EventArgs e)
        {
            // Blank group titles mark the idle state; the completed handler of question generation
            // sets them when the exam begins.
            grpExamSheet.Text = "";
            grpQuestion.Text = "";
            grpQuestionBindingNavigator.Visible = false;
            //practicce query section states
            chkQuestionNonLearnedOnly.Checked = QuadeTia.Vocab.UI.Properties.PracticeTestUIStates.Default.isQuestionNonLearnedOnly;
            chkHideignored.Checked = QuadeTia.Vocab.UI.Properties.PracticeTestUIStates.Default.isHideAllignored;
            // NumericUpDown.Value throws if the stored value lies outside the box's range (1 to
            // 10000 here, 1 to 999 for both time limits), so saved values must stay within it.
            numericUpDownQuestionLimit.Value = QuadeTia.Vocab.UI.Properties.PracticeTestUIStates.Default.totalNumberQuestion;
            chkDontRepeatPreviousQ.Checked = QuadeTia.Vocab.UI.Properties.PracticeTestUIStates.Default.dontRepeatPreviousQuestion;
            chkQuestionFavouritesOnly.Checked = QuadeTia.Vocab.UI.Properties.PracticeTestUIStates.Default.questionFromFavouritesOnly;
            chkQuestionRandomFromDictionary.Checked = Properties.PracticeTestUIStates.Default.questionRandonFromDictionary;
            //exam configuration section states
            chkExamEndsIn.Checked = Properties.PracticeTestUIStates.Default.isExamEndsinMinuite;
            numericUpDownExamEndingMinutes.Value = Properties.PracticeTestUIStates.Default.examEndsInWhatMinute;
            chkQuestionExpiringSecs.Checked = Properties.PracticeTestUIStates.Default.isQuestionEndsInSecs;
            numericUpDownQExpiringSecs.Value = Properties.PracticeTestUIStates.Default.questionExpiresInWhatSec;
            chkNegativeMarkOnWrongAnswer.Checked = Properties.PracticeTestUIStates.Default.isNegativeMarkWrongAnswer;
            numericUpDownNegtativeMark.Value = Properties.PracticeTestUIStates.Default.NegativeMarkHowMuchForWrongAnswer;
            //exam sheet section
            chkUpdateLearnedIfCorrect.Checked = Properties.Settings.Default.updateAsLearnedIfCorrected;
            //specific alphabets
            chkSpecificAlphabet.Checked = Properties.PracticeTestUIStates.Default.specificAlphabetChecked;
            // The list holds the letters A to Z, so a stored index from 0 to 25 selects a letter
            // and -1 selects none; the selected text becomes the query's filtering letter.
            cmbSpecificAlphabet.SelectedIndex = Properties.PracticeTestUIStates.Default.specificAlphabetIndex;
        }

        /// <summary>
        /// Runs on the worker thread from questionGenerator_DoWork and only assigns the field,
        /// which the completed handler reads after the worker finishes.
        /// </summary>
        private void generateQuestions(QuestionGenerationQuery query)
        {
            questions = _dictService.GenerateQuestions(query);
        }

        /// <summary>
        /// Starts an exam in two phases: this handler checks the preconditions and launches
        /// generation in the background, and questionGenerator_RunWorkerCompleted switches the form
        /// into exam mode once questions exist.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (questionGenerator != null && questionGenerator.IsBusy)
            {
                MessageBox.Show("Examiner is busy. Please wait..");
                return;
            }
            //check words in the dictionary, total words must be atleast 10.
            if (_dictService.GetTotalNumberOfWords() < 10)
            {
                MessageBox.Show("You do not have enough word entries in your dictionary. " +
                   Environment.NewLine +
                   "Please add at least 10 words to attend practice test.");
                return;
            }
            statusMessageInParent(DateTime.Now + " : Generating questions, please wait....");
            // A fresh worker for each click; its handlers are detached and it is disposed when it
            // completes.
            questionGenerator = new BackgroundWorker();
            questionGenerator.DoWork += new DoWorkEventHandler(questionGenerator_DoWork);
            questionGenerator.RunWorkerCompleted += new RunWorkerCompletedEventHandler(questionGenerator_RunWorkerCompleted);
            // The query is built here on the UI thread from the current control values and passed
            // as the worker argument, so DoWork never reads controls. Example: random order
            // checked, letter filter on with B selected and limit 20 gives OrderBy Random,
            // FilterSpecificAlphabet true, TheFilteringSpecificAlphabet "B" and LimitingWords 20.
            QuestionGenerationQuery query = new QuestionGenerationQuery()
            {
                OrderBy = chkQuestionRandomFromDictionary.Checked ? Domain.BOs.OrderByOption.Random : Domain.BOs.OrderByOption.AlphabeticalOrder,
                DontRepeatPreviousQuestions = chkDontRepeatPreviousQ.Checked,
                NotLearnedOnly = chkQuestionNonLearnedOnly.Checked,
                FavouritesOnly = chkQuestionFavouritesOnly.Checked,
                HideIgnored = chkHideignored.Checked,
                FilterSpecificAlphabet = chkSpecificAlphabet.Checked,
                TheFilteringSpecificAlphabet = cmbSpecificAlphabet.Text,
                LimitingWords = (int)numericUpDownQuestionLimit.Value
            };
            questionGenerator.RunWorkerAsync(query);
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, so it may touch controls. It reports completion
        /// and releases the worker, then either shows why no exam starts or switches the form into
        /// exam mode.
        /// </summary>
        void questionGenerator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            statusMessageInParent("Question generation completed.");
            questionGenerator.DoWork -= new DoWorkEventHandler(questionGenerator_DoWork);
            questionGenerator.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(questionGenerator_RunWorkerCompleted);
            questionGenerator.Dispose();
            // If DoWork threw, questions keeps its previous value (null after a finished exam), so
            // the error is shown and the exam does not start.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error generating questions.");
                return;
            }
            // An empty array means the query matched no words; the form stays in its setup layout.
            if (questions.Length == 0)
            {
                MessageBox.Show("No words found that matches your query.");
                return;
            }
            // Binding the array makes Position a direct index into questions, which the answer
            // handlers and timers rely on.
            questionBindingSource.DataSource = questions;
            questionBindingSource.MoveFirst();
            //start the exam
            btnStart.Visible = false;
            grpQueryForQuestion.Visible = false;
            grpExamConfig.Visible = false;
            grpExamSheet.Text = "Exam Sheet";
            grpExamTimers.Visible = true;//timer
            grpQuestion.Text = "Question";
            lblQuestionSentence.Visible = true;
            lblQuestionWord.Visible = true;
            rdoAnswerChoice0.Visible = true;
            rdoAnswerChoice1.Visible = true;
            rdoAnswerChoice2.Visible = true;
            rdoAnswerChoice3.Visible = true;
            rdoAnswerChoice4.Visible = true;
            rdoNoAnswer.Visible = true;
            rdoNoAnswer.Checked = true;
            grpQuestionBindingNavigator.Visible = true;
            //question one
            updateAnswerChoiceRadios();
            //start the timer
            elapsedExamMinutes = 0;
            // Both counters and their displays restart at zero before the timers run, so a new
            // exam does not continue from the previous exam's counts.
            elapsedQuestionSeconds = 0;
            updateMinuteDigits(0);
            updateSecondDigits(0);
            timerElapsedExamMinutes.Enabled = true;
            timerElapsedExamMinutes.Start();
            timerElapsedQuestionSecs.Enabled = true;
            timerElapsedQuestionSecs.Start();
            // Hidden during the exam so the learned-words choice cannot change while answering;
            // btnStopExam_Click reads it when saving.
            chkUpdateLearnedIfCorrect.Visible = false;
            // Taken after generation has finished, so it marks when the questions appeared, not
            // when Start was clicked.
            examStarted = DateTime.Now;
            statusMessageInParent(examStarted + " : Examination Started!");
        }

        /// <summary>
        /// Worker-thread body: unpacks the query given to RunWorkerAsync; an exception thrown here
        /// reaches the completed handler as e.Error.
        /// </summary>
        void questionGenerator_DoWork(object sender, DoWorkEventArgs e)
        {
            QuestionGenerationQuery query = (QuestionGenerationQuery)e.Argument;
            generateQuestions(query);
        }

        //Methods
        private void updateAnswerChoiceRadios()
        {
            //set the answerchoice texts
            string correctAnswer = questions[questionBindingSource.Position].CorrectAnswer;
            // Places the correct answer in one of five slots and fills the other four, in order,
            // from the wrong choices returned by the dictionary service. Example: if rand.Next(0,
            // 5) returns 2, slots 0 and 1 take wrongChoices[0] and [1], slot 2 takes the correct
            // answer, and slots 3 and 4 take wrongChoices[2] and [3], with j ending at 4.
            string[] choices = new string[5];
            // Seeded from the current tick count cast to int, with a new Random made on each call.
            Random rand = new Random((int)DateTime.Now.Ticks);
            // The upper bound is exclusive, so the slot is 0 to 4.
            int randomSlotForCorrectAnswer = rand.Next(0, 5);
            choices[randomSlotForCorrectAnswer] = correctAnswer;
            int j = 0;
            string[] wrongChoices = _dictService.GetWrongChoicesForExam(4, correctAnswer);
            // Fewer than four wrong choices would overrun wrongChoices in the loops below. On this
            // path the radios are cleared, so no text of the previous question is left to answer.
            if (wrongChoices.Length < 4)
            {
                MessageBox.Show("You do not have enough Word entries with meanings in your " + Environment.NewLine +
                   "dictionary to generate random choices. Please add at least 10 " + Environment.NewLine +
                   "word entries in your dictionary to attend a practice test.");
                rdoAnswerChoice0.Text = rdoAnswerChoice1.Text = rdoAnswerChoice2.Text = rdoAnswerChoice3.Text = rdoAnswerChoice4.Text = string.Empty;
                rdoNoAnswer.Checked = true;
                return;
            }
            for (int i = 0; i < randomSlotForCorrectAnswer; i++)
            {
                choices[i] = wrongChoices[j++];
            }
            for (int i = randomSlotForCorrectAnswer + 1; i < 5; i++)
            {
                choices[i] = wrongChoices[j++];
            }

            // Every radio is unchecked and No Answer is checked last, so the new question shows as
            // unanswered.
            rdoAnswerChoice0.Text = choices[0];
            rdoAnswerChoice0.Checked = false;
            rdoAnswerChoice1.Text = choices[1];
            rdoAnswerChoice1.Checked = false;
            rdoAnswerChoice2.Text = choices[2];
            rdoAnswerChoice2.Checked = false;
            rdoAnswerChoice3.Text = choices[3];
            rdoAnswerChoice3.Checked = false;
            rdoAnswerChoice4.Text = choices[4];
            rdoAnswerChoice4.Checked = false;
            rdoNoAnswer.Checked = true;
        }

        //display exam minute
        private void updateMinuteDigits(int minutes)
        {
            // The three image digits hold at most 999. Above that the count wraps to 0 with a
            // status message, and the recursive call with 0 draws the zeroed display; a 1000th
            // minute shows 000 and counting resumes from 0.
            if (minutes > 999)//three digits capacity
            {
                statusMessageInParent("Elapsed Exam Minute reached highest capacity");
                elapsedExamMinutes = 0;
                updateMinuteDigits(0);
                return;
            }
            // The picture boxes are passed as digit0, digit1, digit2; the designer places digit0
            // rightmost.
            ImageNumberDisplay minuteDigits = new ImageNumberDisplay(pbMinDigit0, pbMinDigit1, pbMinDigit2);
            minuteDigits.Display(minutes);
        }
        //display question elapsedseconds
        private void updateSecondDigits(int seconds)
        {
            // Same 999 cap and wrap as updateMinuteDigits, applied to the per-question counter.
            if (seconds > 999)//three digits capacity
            {
                statusMessageInParent("Elapsed Exam'question expiring time reached highest capacity");
                elapsedQuestionSeconds = 0;
                updateSecondDigits(0);
                return;
            }
            ImageNumberDisplay secDigits = new ImageNumberDisplay(pbSecDigit0, pbSecDigit1, pbSecDigit2);
            secDigits.Display(seconds);
        }

        //Exam minutes time
        private void timerElapsedExamMinutes_Tick(object sender, EventArgs e)
        {
            //incerement counter
            elapsedExamMinutes++;
            // Any exception from the display, the speech call or ending the exam is caught and
            // discarded here, so it does not escape the tick event.
            try
            {
                //decide to stop exam
                updateMinuteDigits(elapsedExamMinutes);
                if (chkExamEndsIn.Checked)
                {
                    // Exact equality works because the count rises by one per tick and the limit
                    // box sits in grpExamConfig, which stays hidden for the whole exam. Example: a
                    // limit of 20 ends the exam on the 20th tick, about 20 minutes after the
                    // start.
                    if (elapsedExamMinutes == (int)numericUpDownExamEndingMinutes.Value)
                    {
                        // SpeakAsync returns at once, so the form resets and the result dialog
                        // opens while the message is still being spoken.
                        _speaker.SpeakAsync(String.Format("Times up {0}!", Environment.UserName));
                        btnStopExam_Click(sender, e);
                    }
                }
            }
            catch
            { }
        }

        //question seconds time
        private void timerElapsedQuestionSecs_Tick(object sender, EventArgs e)
        {
            //incerement counter
            elapsedQuestionSeconds++;
            try
            {
                //decide to stop exam
                updateSecondDigits(elapsedQuestionSeconds);
                if (chkQuestionExpiringSecs.Checked)
                {
                    // When the configured seconds have passed, the exam ends if this is the last
                    // question and otherwise moves on; MoveNext raises CurrentChanged, which
                    // resets elapsedQuestionSeconds to 0 and loads the next choices. Example: with
                    // 60 seconds and 20 questions, reaching 60 seconds on question 20 stops the
                    // exam.
                    if (elapsedQuestionSeconds == (int)numericUpDownQExpiringSecs.Value)
                    {
                        //is it the last question
                        if (questionBindingSource.Position + 1 == questionBindingSource.Count)
                        {
                            _speaker.SpeakAsync(String.Format("Times up {0}!", Environment.UserName));
                            btnStopExam_Click(sender, e);
                        }
                        else
                        {
                            questionBindingSource.MoveNext();
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Ends the exam from the stop button, from the next button on the last question, or from
        /// either timer. It restores the setup layout, stops both timers, scores the answers, saves
        /// them to history and opens the result dialog.
        /// </summary>
        private void btnStopExam_Click(object sender, EventArgs e)
        {
            //restore the starting state
            btnStart.Visible = true;
            grpQueryForQuestion.Visible = true;
            grpExamConfig.Visible = true;
            grpExamSheet.Text = String.Empty;
            grpExamTimers.Visible = false;//timer
            grpQuestion.Text = String.Empty;
            lblQuestionSentence.Visible = false;
            lblQuestionWord.Visible = false;
            rdoAnswerChoice0.Visible = false;
            rdoAnswerChoice1.Visible = false;
            rdoAnswerChoice2.Visible = false;
            rdoAnswerChoice3.Visible = false;
            rdoAnswerChoice4.Visible = false;
            rdoNoAnswer.Visible = false;
            grpQuestionBindingNavigator.Visible = false;
            //collect result, save it in the exam history
            timerElapsedExamMinutes.Enabled = false;
            timerElapsedExamMinutes.Stop();
            timerElapsedQuestionSecs.Enabled = false;
            timerElapsedQuestionSecs.Stop();
            chkUpdateLearnedIfCorrect.Visible = true;
            // The negative-mark value goes in as the box's decimal, which defaults to 0.25 in
            // steps of 0.01. Only the history insert below is guarded; when it fails, the error is
            // shown and the method still clears the questions and opens the dialog.
            TestResult result = _examService.GenerateResult(questions, examStarted,
                chkNegativeMarkOnWrongAnswer.Checked, numericUpDownNegtativeMark.Value);
            try
            {
                // Passes the number of entries in CorrectedWords, questions.Length, the score, the
                // HTML result, every question's Word, the correct and wrong word lists, and the
                // learned-words checkbox state.
                _examService.InsertNewRecord(result.CorrectedWords.Count, questions.Length,
                result.Score, result.ResultHTML, questions.Select(aQuestion => aQuestion.Word), result.CorrectedWords, result.WrongAnsweredWords,
                chkUpdateLearnedIfCorrect.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error inserting exam result in history database.");
            }
            //clear the questions
            questions = null; //clear for next test
            SetProgressValue(0);
            statusMessageInParent(DateTime.Now + " : Examination Completed!");
            //show the result
            ExamResult result_dlg = new ExamResult();
            // The dialog is created without arguments and shown modeless, so this form stays
            // usable behind it.
            result_dlg.Show();
        }

        /// <summary>
        /// Each limit checkbox enables its number box; the tick handlers also test the checkbox, so
        /// an unchecked limit is ignored.
        /// </summary>
        private void chkExamEndsIn_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownExamEndingMinutes.Enabled = chkExamEndsIn.Checked;
        }

        private void chkQuestionExpiringSecs_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownQExpiringSecs.Enabled = chkQuestionExpiringSecs.Checked;
        }

        /// <summary>
        /// Position + 1 reaching questions.Length means the current question is the last one, so
        /// Next finishes the exam instead of moving. Example: with 20 questions at Position 19, the
        /// exam stops.
        /// </summary>
        private void btnMoveNext_Click(object sender, EventArgs e)
        {
            //is it the last question
            if (questionBindingSource.Position + 1 >= questions.Length)
            {
                btnStopExam_Click(sender, e);
                return;
            }
            questionBindingSource.MoveNext();
        }

        /// <summary>
        /// Records this radio's text as the candidate's answer for the current question. The
        /// Focused test limits recording to changes on the radio that has focus, as a user click
        /// gives it. The Checked test skips the event that fires for the radio being unchecked.
        /// </summary>
        private void rdoAnswerChoice0_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAnswerChoice0.Focused)
            {
                if (rdoAnswerChoice0.Checked)
                {
                    // Position is -1 when the binding source has no current item, and indexing
                    // questions with it would fail.
                    if (questionBindingSource.Position >= 0)
                        questions[questionBindingSource.Position].CandidatesAnswer = rdoAnswerChoice0.Text;
                }
            }
        }

        private void rdoAnswerChoice1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAnswerChoice1.Focused)
            {
                if (rdoAnswerChoice1.Checked)
                {
                    if (questionBindingSource.Position >= 0)
                        questions[questionBindingSource.Position].CandidatesAnswer = rdoAnswerChoice1.Text;
                }
            }
        }

        private void rdoAnswerChoice2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAnswerChoice2.Focused)
            {
                if (rdoAnswerChoice2.Checked)
                {
                    if (questionBindingSource.Position >= 0)
                        questions[questionBindingSource.Position].CandidatesAnswer = rdoAnswerChoice2.Text;
                }
            }
        }

        private void rdoAnswerChoice3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAnswerChoice3.Focused)
            {
                if (rdoAnswerChoice3.Checked)
                {
                    if (questionBindingSource.Position >= 0)
                        questions[questionBindingSource.Position].CandidatesAnswer = rdoAnswerChoice3.Text;
                }
            }
        }

        private void rdoAnswerChoice4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAnswerChoice4.Focused)
            {
                if (rdoAnswerChoice4.Checked)
                {
                    if (questionBindingSource.Position >= 0)
                        questions[questionBindingSource.Position].CandidatesAnswer = rdoAnswerChoice4.Text;
                }
            }
        }

        /// <summary>
        /// Stores the not-answered marker from TestResources instead of the radio text, so choosing
        /// No Answer after a choice replaces the earlier pick.
        /// </summary>
        private void rdoNoAnswer_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNoAnswer.Focused)
            {
                if (rdoNoAnswer.Checked)
                {
                    if (questionBindingSource.Position >= 0)
                        questions[questionBindingSource.Position].CandidatesAnswer = TestResources.text_NotAnswered;
                }
            }
        }

        private void chkNegativeMarkOnWrongAnswer_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownNegtativeMark.Enabled = chkNegativeMarkOnWrongAnswer.Checked;
        }

        /// <summary>
        /// save settings in the controls
        /// </summary>
        private void Practice_FormClosing(object sender, FormClosingEventArgs e)
        {
            //practicce query section states
            Properties.PracticeTestUIStates.Default.isQuestionNonLearnedOnly = chkQuestionNonLearnedOnly.Checked;
            Properties.PracticeTestUIStates.Default.isHideAllignored = chkHideignored.Checked;
            Properties.PracticeTestUIStates.Default.totalNumberQuestion = numericUpDownQuestionLimit.Value;
            Properties.PracticeTestUIStates.Default.dontRepeatPreviousQuestion = chkDontRepeatPreviousQ.Checked;
            Properties.PracticeTestUIStates.Default.questionFromFavouritesOnly = chkQuestionFavouritesOnly.Checked;
            Properties.PracticeTestUIStates.Default.questionRandonFromDictionary = chkQuestionRandomFromDictionary.Checked;
            //exam configuration section states
            Properties.PracticeTestUIStates.Default.isExamEndsinMinuite = chkExamEndsIn.Checked;
            Properties.PracticeTestUIStates.Default.examEndsInWhatMinute = numericUpDownExamEndingMinutes.Value;
            Properties.PracticeTestUIStates.Default.isQuestionEndsInSecs = chkQuestionExpiringSecs.Checked;
            Properties.PracticeTestUIStates.Default.questionExpiresInWhatSec = numericUpDownQExpiringSecs.Value;
            Properties.PracticeTestUIStates.Default.isNegativeMarkWrongAnswer = chkNegativeMarkOnWrongAnswer.Checked;
            Properties.PracticeTestUIStates.Default.NegativeMarkHowMuchForWrongAnswer = numericUpDownNegtativeMark.Value;
            Properties.PracticeTestUIStates.Default.specificAlphabetChecked = chkSpecificAlphabet.Checked;
            // SelectedIndex is -1 when no letter is chosen, and that value is restored as it is on
            // the next load.
            Properties.PracticeTestUIStates.Default.specificAlphabetIndex = cmbSpecificAlphabet.SelectedIndex;
            // The two settings classes are saved separately; the learned-words option below is
            // kept in the general Settings rather than in PracticeTestUIStates.
            Properties.PracticeTestUIStates.Default.Save();
            //exam sheet section
            Properties.Settings.Default.updateAsLearnedIfCorrected = chkUpdateLearnedIfCorrect.Checked;
            Properties.Settings.Default.Save();
        }

        private void chkSpecificAlphabet_CheckedChanged(object sender, EventArgs e)
        {
            cmbSpecificAlphabet.Enabled = chkSpecificAlphabet.Checked;
        }

        /// <summary>
        /// Raised whenever the current question changes. Position below 0 means nothing is bound,
        /// so the method returns. Otherwise it resets the per-question timer, shows the 1-based
        /// number and the total (Position 4 of 20 questions gives "5" and "of 20") and loads the
        /// new choices.
        /// </summary>
        private void questionBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (questionBindingSource.Position < 0)
                return;
            //reset about question timer
            elapsedQuestionSeconds = 0;
            updateSecondDigits(0);
            //update textboxes
            int currentQuestionNumber = questionBindingSource.Position + 1;
            txtBindingSourceCurrentNumber.Text = currentQuestionNumber.ToString(CultureInfo.InvariantCulture);
            lblTotalQuestion.Text = String.Format("of {0}", questions.Length);
            //load new question
            updateAnswerChoiceRadios();
        }
        #endregion

        #region container automatic codes
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Besides the designer components, releases the speech synthesizer and the last question
        /// worker, which are fields outside the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (_speaker != null)
                _speaker.Dispose();
            if (questionGenerator != null)
                questionGenerator.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: the query group and the exam-config group are docked at the top and
        /// the exam sheet fills the rest. The timers tick every 60000 ms and 1000 ms, and
        /// lblQuestionWord is bound to the Word property of the current question. The number boxes
        /// cap the question count at 10000 and both time limits at 999, which matches the
        /// three-digit displays.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Practice));
            this.grpQueryForQuestion = new System.Windows.Forms.GroupBox();
            this.cmbSpecificAlphabet = new System.Windows.Forms.ComboBox();
            this.chkQuestionRandomFromDictionary = new System.Windows.Forms.CheckBox();
            this.chkSpecificAlphabet = new System.Windows.Forms.CheckBox();
            this.chkQuestionFavouritesOnly = new System.Windows.Forms.CheckBox();
            this.chkDontRepeatPreviousQ = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownQuestionLimit = new System.Windows.Forms.NumericUpDown();
            this.chkQuestionNonLearnedOnly = new System.Windows.Forms.CheckBox();
            this.chkHideignored = new System.Windows.Forms.CheckBox();
            this.grpExamConfig = new System.Windows.Forms.GroupBox();
            this.numericUpDownNegtativeMark = new System.Windows.Forms.NumericUpDown();
            this.chkNegativeMarkOnWrongAnswer = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownQExpiringSecs = new System.Windows.Forms.NumericUpDown();
            this.chkQuestionExpiringSecs = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownExamEndingMinutes = new System.Windows.Forms.NumericUpDown();
            this.chkExamEndsIn = new System.Windows.Forms.CheckBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.grpExamSheet = new System.Windows.Forms.GroupBox();
            this.grpQuestion = new System.Windows.Forms.GroupBox();
            this.chkUpdateLearnedIfCorrect = new System.Windows.Forms.CheckBox();
            this.rdoNoAnswer = new System.Windows.Forms.RadioButton();
            this.grpQuestionBindingNavigator = new System.Windows.Forms.GroupBox();
            this.btnStopExam = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTotalQuestion = new System.Windows.Forms.Label();
            this.txtBindingSourceCurrentNumber = new System.Windows.Forms.TextBox();
            this.btnMoveNext = new System.Windows.Forms.Button();
            this.rdoAnswerChoice4 = new System.Windows.Forms.RadioButton();
            this.rdoAnswerChoice3 = new System.Windows.Forms.RadioButton();
            this.rdoAnswerChoice2 = new System.Windows.Forms.RadioButton();
            this.rdoAnswerChoice1 = new System.Windows.Forms.RadioButton();
            this.rdoAnswerChoice0 = new System.Windows.Forms.RadioButton();
            this.lblQuestionWord = new System.Windows.Forms.Label();
            this.questionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblQuestionSentence = new System.Windows.Forms.Label();
            this.grpExamTimers = new System.Windows.Forms.GroupBox();
            this.pbSecDigit0 = new System.Windows.Forms.PictureBox();
            this.pbSecDigit2 = new System.Windows.Forms.PictureBox();
            this.pbSecDigit1 = new System.Windows.Forms.PictureBox();
            this.pbMinDigit0 = new System.Windows.Forms.PictureBox();
            this.pbMinDigit1 = new System.Windows.Forms.PictureBox();
            this.pbMinDigit2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.timerElapsedExamMinutes = new System.Windows.Forms.Timer(this.components);
            this.timerElapsedQuestionSecs = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpQueryForQuestion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuestionLimit)).BeginInit();
            this.grpExamConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNegtativeMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQExpiringSecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExamEndingMinutes)).BeginInit();
            this.grpExamSheet.SuspendLayout();
            this.grpQuestion.SuspendLayout();
            this.grpQuestionBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.questionBindingSource)).BeginInit();
            this.grpExamTimers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSecDigit0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSecDigit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSecDigit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMinDigit0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMinDigit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMinDigit2)).BeginInit();
            this.SuspendLayout();
            // 
            // grpQueryForQuestion
            // 
            this.grpQueryForQuestion.Controls.Add(this.cmbSpecificAlphabet);
            this.grpQueryForQuestion.Controls.Add(this.chkQuestionRandomFromDictionary);
            this.grpQueryForQuestion.Controls.Add(this.chkSpecificAlphabet);
            this.grpQueryForQuestion.Controls.Add(this.chkQuestionFavouritesOnly);
            this.grpQueryForQuestion.Controls.Add(this.chkDontRepeatPreviousQ);
            this.grpQueryForQuestion.Controls.Add(this.label1);
            this.grpQueryForQuestion.Controls.Add(this.numericUpDownQuestionLimit);
            this.grpQueryForQuestion.Controls.Add(this.chkQuestionNonLearnedOnly);
            this.grpQueryForQuestion.Controls.Add(this.chkHideignored);
            this.grpQueryForQuestion.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpQueryForQuestion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpQueryForQuestion.Location = new System.Drawing.Point(0, 0);
            this.grpQueryForQuestion.Name = "grpQueryForQuestion";
            this.grpQueryForQuestion.Size = new System.Drawing.Size(938, 71);
            this.grpQueryForQuestion.TabIndex = 1;
            this.grpQueryForQuestion.TabStop = false;
            this.grpQueryForQuestion.Text = "Query for question generation";
            // 
            // cmbSpecificAlphabet
            // 
            this.cmbSpecificAlphabet.Enabled = false;
            this.cmbSpecificAlphabet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSpecificAlphabet.FormattingEnabled = true;
            this.cmbSpecificAlphabet.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.cmbSpecificAlphabet.Location = new System.Drawing.Point(853, 22);
            this.cmbSpecificAlphabet.Name = "cmbSpecificAlphabet";
            this.cmbSpecificAlphabet.Size = new System.Drawing.Size(43, 21);
            this.cmbSpecificAlphabet.TabIndex = 21;
            // 
            // chkQuestionRandomFromDictionary
            // 
            this.chkQuestionRandomFromDictionary.AutoSize = true;
            this.chkQuestionRandomFromDictionary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkQuestionRandomFromDictionary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chkQuestionRandomFromDictionary.Location = new System.Drawing.Point(435, 48);
            this.chkQuestionRandomFromDictionary.Name = "chkQuestionRandomFromDictionary";
            this.chkQuestionRandomFromDictionary.Size = new System.Drawing.Size(208, 17);
            this.chkQuestionRandomFromDictionary.TabIndex = 10;
            this.chkQuestionRandomFromDictionary.Text = "Question random words from dictionary";
            this.chkQuestionRandomFromDictionary.UseVisualStyleBackColor = true;
            // 
            // chkSpecificAlphabet
            // 
            this.chkSpecificAlphabet.AutoSize = true;
            this.chkSpecificAlphabet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSpecificAlphabet.Location = new System.Drawing.Point(695, 25);
            this.chkSpecificAlphabet.Name = "chkSpecificAlphabet";
            this.chkSpecificAlphabet.Size = new System.Drawing.Size(152, 17);
            this.chkSpecificAlphabet.TabIndex = 22;
            this.chkSpecificAlphabet.Text = "Words begin with alphabet";
            this.chkSpecificAlphabet.UseVisualStyleBackColor = true;
            this.chkSpecificAlphabet.CheckedChanged += new System.EventHandler(this.chkSpecificAlphabet_CheckedChanged);
            // 
            // chkQuestionFavouritesOnly
            // 
            this.chkQuestionFavouritesOnly.AutoSize = true;
            this.chkQuestionFavouritesOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkQuestionFavouritesOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chkQuestionFavouritesOnly.Location = new System.Drawing.Point(202, 46);
            this.chkQuestionFavouritesOnly.Name = "chkQuestionFavouritesOnly";
            this.chkQuestionFavouritesOnly.Size = new System.Drawing.Size(162, 17);
            this.chkQuestionFavouritesOnly.TabIndex = 9;
            this.chkQuestionFavouritesOnly.Text = "Question from favourites only";
            this.chkQuestionFavouritesOnly.UseVisualStyleBackColor = true;
            // 
            // chkDontRepeatPreviousQ
            // 
            this.chkDontRepeatPreviousQ.AutoSize = true;
            this.chkDontRepeatPreviousQ.Checked = true;
            this.chkDontRepeatPreviousQ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDontRepeatPreviousQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDontRepeatPreviousQ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chkDontRepeatPreviousQ.Location = new System.Drawing.Point(12, 46);
            this.chkDontRepeatPreviousQ.Name = "chkDontRepeatPreviousQ";
            this.chkDontRepeatPreviousQ.Size = new System.Drawing.Size(182, 17);
            this.chkDontRepeatPreviousQ.TabIndex = 8;
            this.chkDontRepeatPreviousQ.Text = "Do not repeat previous questions";
            this.chkDontRepeatPreviousQ.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(432, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Total number of questions";
            // 
            // numericUpDownQuestionLimit
            // 
            this.numericUpDownQuestionLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownQuestionLimit.Location = new System.Drawing.Point(567, 22);
            this.numericUpDownQuestionLimit.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownQuestionLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownQuestionLimit.Name = "numericUpDownQuestionLimit";
            this.numericUpDownQuestionLimit.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownQuestionLimit.TabIndex = 0;
            this.numericUpDownQuestionLimit.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // chkQuestionNonLearnedOnly
            // 
            this.chkQuestionNonLearnedOnly.AutoSize = true;
            this.chkQuestionNonLearnedOnly.Checked = true;
            this.chkQuestionNonLearnedOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkQuestionNonLearnedOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkQuestionNonLearnedOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chkQuestionNonLearnedOnly.Location = new System.Drawing.Point(13, 23);
            this.chkQuestionNonLearnedOnly.Name = "chkQuestionNonLearnedOnly";
            this.chkQuestionNonLearnedOnly.Size = new System.Drawing.Size(183, 17);
            this.chkQuestionNonLearnedOnly.TabIndex = 6;
            this.chkQuestionNonLearnedOnly.Text = "Question non learned words only.";
            this.chkQuestionNonLearnedOnly.UseVisualStyleBackColor = true;
            // 
            // chkHideignored
            // 
            this.chkHideignored.AutoSize = true;
            this.chkHideignored.Checked = true;
            this.chkHideignored.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHideignored.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHideignored.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chkHideignored.Location = new System.Drawing.Point(202, 23);
            this.chkHideignored.Name = "chkHideignored";
            this.chkHideignored.Size = new System.Drawing.Size(191, 17);
            this.chkHideignored.TabIndex = 5;
            this.chkHideignored.Text = "Hide all those marked as IGNORED";
            this.chkHideignored.UseVisualStyleBackColor = true;
            // 
            // grpExamConfig
            // 
            this.grpExamConfig.Controls.Add(this.numericUpDownNegtativeMark);
            this.grpExamConfig.Controls.Add(this.chkNegativeMarkOnWrongAnswer);
            this.grpExamConfig.Controls.Add(this.label3);
            this.grpExamConfig.Controls.Add(this.numericUpDownQExpiringSecs);
            this.grpExamConfig.Controls.Add(this.chkQuestionExpiringSecs);
            this.grpExamConfig.Controls.Add(this.label2);
            this.grpExamConfig.Controls.Add(this.numericUpDownExamEndingMinutes);
            this.grpExamConfig.Controls.Add(this.chkExamEndsIn);
            this.grpExamConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpExamConfig.Location = new System.Drawing.Point(0, 71);
            this.grpExamConfig.Name = "grpExamConfig";
            this.grpExamConfig.Size = new System.Drawing.Size(938, 50);
            this.grpExamConfig.TabIndex = 2;
            this.grpExamConfig.TabStop = false;
            this.grpExamConfig.Text = "Exam Configuration";
            // 
            // numericUpDownNegtativeMark
            // 
            this.numericUpDownNegtativeMark.DecimalPlaces = 2;
            this.numericUpDownNegtativeMark.Enabled = false;
            this.numericUpDownNegtativeMark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownNegtativeMark.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownNegtativeMark.Location = new System.Drawing.Point(622, 19);
            this.numericUpDownNegtativeMark.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownNegtativeMark.Name = "numericUpDownNegtativeMark";
            this.numericUpDownNegtativeMark.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownNegtativeMark.TabIndex = 7;
            this.numericUpDownNegtativeMark.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            // 
            // chkNegativeMarkOnWrongAnswer
            // 
            this.chkNegativeMarkOnWrongAnswer.AutoSize = true;
            this.chkNegativeMarkOnWrongAnswer.Location = new System.Drawing.Point(443, 21);
            this.chkNegativeMarkOnWrongAnswer.Name = "chkNegativeMarkOnWrongAnswer";
            this.chkNegativeMarkOnWrongAnswer.Size = new System.Drawing.Size(182, 17);
            this.chkNegativeMarkOnWrongAnswer.TabIndex = 6;
            this.chkNegativeMarkOnWrongAnswer.Text = "Negative mark for wrong answer:";
            this.chkNegativeMarkOnWrongAnswer.UseVisualStyleBackColor = true;
            this.chkNegativeMarkOnWrongAnswer.CheckedChanged += new System.EventHandler(this.chkNegativeMarkOnWrongAnswer_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(385, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "seconds";
            // 
            // numericUpDownQExpiringSecs
            // 
            this.numericUpDownQExpiringSecs.Enabled = false;
            this.numericUpDownQExpiringSecs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownQExpiringSecs.Location = new System.Drawing.Point(334, 19);
            this.numericUpDownQExpiringSecs.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownQExpiringSecs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownQExpiringSecs.Name = "numericUpDownQExpiringSecs";
            this.numericUpDownQExpiringSecs.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownQExpiringSecs.TabIndex = 4;
            this.numericUpDownQExpiringSecs.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // chkQuestionExpiringSecs
            // 
            this.chkQuestionExpiringSecs.AutoSize = true;
            this.chkQuestionExpiringSecs.Location = new System.Drawing.Point(193, 21);
            this.chkQuestionExpiringSecs.Name = "chkQuestionExpiringSecs";
            this.chkQuestionExpiringSecs.Size = new System.Drawing.Size(141, 17);
            this.chkQuestionExpiringSecs.TabIndex = 3;
            this.chkQuestionExpiringSecs.Text = "Each question expires in";
            this.chkQuestionExpiringSecs.UseVisualStyleBackColor = true;
            this.chkQuestionExpiringSecs.CheckedChanged += new System.EventHandler(this.chkQuestionExpiringSecs_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(144, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "minutes";
            // 
            // numericUpDownExamEndingMinutes
            // 
            this.numericUpDownExamEndingMinutes.Enabled = false;
            this.numericUpDownExamEndingMinutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownExamEndingMinutes.Location = new System.Drawing.Point(101, 19);
            this.numericUpDownExamEndingMinutes.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownExamEndingMinutes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownExamEndingMinutes.Name = "numericUpDownExamEndingMinutes";
            this.numericUpDownExamEndingMinutes.Size = new System.Drawing.Size(43, 20);
            this.numericUpDownExamEndingMinutes.TabIndex = 1;
            this.numericUpDownExamEndingMinutes.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // chkExamEndsIn
            // 
            this.chkExamEndsIn.AutoSize = true;
            this.chkExamEndsIn.Location = new System.Drawing.Point(12, 21);
            this.chkExamEndsIn.Name = "chkExamEndsIn";
            this.chkExamEndsIn.Size = new System.Drawing.Size(89, 17);
            this.chkExamEndsIn.TabIndex = 0;
            this.chkExamEndsIn.Text = "Exam ends in";
            this.chkExamEndsIn.UseVisualStyleBackColor = true;
            this.chkExamEndsIn.CheckedChanged += new System.EventHandler(this.chkExamEndsIn_CheckedChanged);
            // 
            // btnStart
            // 
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Image")));
            this.btnStart.Location = new System.Drawing.Point(311, 31);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(311, 165);
            this.btnStart.TabIndex = 19;
            this.toolTip1.SetToolTip(this.btnStart, "START the TEST");
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // grpExamSheet
            // 
            this.grpExamSheet.Controls.Add(this.grpQuestion);
            this.grpExamSheet.Controls.Add(this.grpExamTimers);
            this.grpExamSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExamSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpExamSheet.Location = new System.Drawing.Point(0, 121);
            this.grpExamSheet.Name = "grpExamSheet";
            this.grpExamSheet.Size = new System.Drawing.Size(938, 377);
            this.grpExamSheet.TabIndex = 20;
            this.grpExamSheet.TabStop = false;
            this.grpExamSheet.Text = "Exam sheet";
            // 
            // grpQuestion
            // 
            this.grpQuestion.Controls.Add(this.chkUpdateLearnedIfCorrect);
            this.grpQuestion.Controls.Add(this.rdoNoAnswer);
            this.grpQuestion.Controls.Add(this.grpQuestionBindingNavigator);
            this.grpQuestion.Controls.Add(this.rdoAnswerChoice4);
            this.grpQuestion.Controls.Add(this.rdoAnswerChoice3);
            this.grpQuestion.Controls.Add(this.rdoAnswerChoice2);
            this.grpQuestion.Controls.Add(this.rdoAnswerChoice1);
            this.grpQuestion.Controls.Add(this.rdoAnswerChoice0);
            this.grpQuestion.Controls.Add(this.lblQuestionWord);
            this.grpQuestion.Controls.Add(this.lblQuestionSentence);
            this.grpQuestion.Controls.Add(this.btnStart);
            this.grpQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpQuestion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpQuestion.Location = new System.Drawing.Point(3, 56);
            this.grpQuestion.Name = "grpQuestion";
            this.grpQuestion.Size = new System.Drawing.Size(932, 318);
            this.grpQuestion.TabIndex = 24;
            this.grpQuestion.TabStop = false;
            this.grpQuestion.Text = "Question";
            // 
            // chkUpdateLearnedIfCorrect
            // 
            this.chkUpdateLearnedIfCorrect.AutoSize = true;
            this.chkUpdateLearnedIfCorrect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUpdateLearnedIfCorrect.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.chkUpdateLearnedIfCorrect.Location = new System.Drawing.Point(239, 237);
            this.chkUpdateLearnedIfCorrect.Name = "chkUpdateLearnedIfCorrect";
            this.chkUpdateLearnedIfCorrect.Size = new System.Drawing.Size(454, 17);
            this.chkUpdateLearnedIfCorrect.TabIndex = 17;
            this.chkUpdateLearnedIfCorrect.Text = "Update the answered words as Learned Words in the dictionary if the answers are co" +
                "rrect. ";
            this.chkUpdateLearnedIfCorrect.UseVisualStyleBackColor = true;
            // 
            // rdoNoAnswer
            // 
            this.rdoNoAnswer.AutoSize = true;
            this.rdoNoAnswer.Checked = true;
            this.rdoNoAnswer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoNoAnswer.ForeColor = System.Drawing.Color.Olive;
            this.rdoNoAnswer.Location = new System.Drawing.Point(32, 245);
            this.rdoNoAnswer.Name = "rdoNoAnswer";
            this.rdoNoAnswer.Size = new System.Drawing.Size(99, 17);
            this.rdoNoAnswer.TabIndex = 32;
            this.rdoNoAnswer.TabStop = true;
            this.rdoNoAnswer.Text = "-- No Answer --";
            this.rdoNoAnswer.UseVisualStyleBackColor = true;
            this.rdoNoAnswer.Visible = false;
            this.rdoNoAnswer.CheckedChanged += new System.EventHandler(this.rdoNoAnswer_CheckedChanged);
            // 
            // grpQuestionBindingNavigator
            // 
            this.grpQuestionBindingNavigator.Controls.Add(this.btnStopExam);
            this.grpQuestionBindingNavigator.Controls.Add(this.label6);
            this.grpQuestionBindingNavigator.Controls.Add(this.lblTotalQuestion);
            this.grpQuestionBindingNavigator.Controls.Add(this.txtBindingSourceCurrentNumber);
            this.grpQuestionBindingNavigator.Controls.Add(this.btnMoveNext);
            this.grpQuestionBindingNavigator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpQuestionBindingNavigator.Location = new System.Drawing.Point(3, 268);
            this.grpQuestionBindingNavigator.Name = "grpQuestionBindingNavigator";
            this.grpQuestionBindingNavigator.Size = new System.Drawing.Size(926, 47);
            this.grpQuestionBindingNavigator.TabIndex = 28;
            this.grpQuestionBindingNavigator.TabStop = false;
            // 
            // btnStopExam
            // 
            this.btnStopExam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopExam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStopExam.Image = ((System.Drawing.Image)(resources.GetObject("btnStopExam.Image")));
            this.btnStopExam.Location = new System.Drawing.Point(862, 10);
            this.btnStopExam.Name = "btnStopExam";
            this.btnStopExam.Size = new System.Drawing.Size(58, 32);
            this.btnStopExam.TabIndex = 31;
            this.toolTip1.SetToolTip(this.btnStopExam, "Finish Exam");
            this.btnStopExam.UseVisualStyleBackColor = true;
            this.btnStopExam.Click += new System.EventHandler(this.btnStopExam_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(624, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 13);
            this.label6.TabIndex = 30;
            this.label6.Text = "Question #";
            // 
            // lblTotalQuestion
            // 
            this.lblTotalQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalQuestion.AutoSize = true;
            this.lblTotalQuestion.Location = new System.Drawing.Point(744, 20);
            this.lblTotalQuestion.Name = "lblTotalQuestion";
            this.lblTotalQuestion.Size = new System.Drawing.Size(43, 13);
            this.lblTotalQuestion.TabIndex = 29;
            this.lblTotalQuestion.Text = "of Total";
            // 
            // txtBindingSourceCurrentNumber
            // 
            this.txtBindingSourceCurrentNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBindingSourceCurrentNumber.Location = new System.Drawing.Point(689, 16);
            this.txtBindingSourceCurrentNumber.Name = "txtBindingSourceCurrentNumber";
            this.txtBindingSourceCurrentNumber.Size = new System.Drawing.Size(49, 20);
            this.txtBindingSourceCurrentNumber.TabIndex = 28;
            // 
            // btnMoveNext
            // 
            this.btnMoveNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoveNext.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveNext.Image")));
            this.btnMoveNext.Location = new System.Drawing.Point(810, 10);
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.Size = new System.Drawing.Size(46, 32);
            this.btnMoveNext.TabIndex = 27;
            this.toolTip1.SetToolTip(this.btnMoveNext, "Forward to the Next Question");
            this.btnMoveNext.UseVisualStyleBackColor = true;
            this.btnMoveNext.Click += new System.EventHandler(this.btnMoveNext_Click);
            // 
            // rdoAnswerChoice4
            // 
            this.rdoAnswerChoice4.AutoSize = true;
            this.rdoAnswerChoice4.Location = new System.Drawing.Point(32, 209);
            this.rdoAnswerChoice4.Name = "rdoAnswerChoice4";
            this.rdoAnswerChoice4.Size = new System.Drawing.Size(105, 17);
            this.rdoAnswerChoice4.TabIndex = 26;
            this.rdoAnswerChoice4.TabStop = true;
            this.rdoAnswerChoice4.Text = "Answer Choice 5";
            this.rdoAnswerChoice4.UseVisualStyleBackColor = true;
            this.rdoAnswerChoice4.Visible = false;
            this.rdoAnswerChoice4.CheckedChanged += new System.EventHandler(this.rdoAnswerChoice4_CheckedChanged);
            // 
            // rdoAnswerChoice3
            // 
            this.rdoAnswerChoice3.AutoSize = true;
            this.rdoAnswerChoice3.Location = new System.Drawing.Point(32, 173);
            this.rdoAnswerChoice3.Name = "rdoAnswerChoice3";
            this.rdoAnswerChoice3.Size = new System.Drawing.Size(105, 17);
            this.rdoAnswerChoice3.TabIndex = 25;
            this.rdoAnswerChoice3.TabStop = true;
            this.rdoAnswerChoice3.Text = "Answer Choice 4";
            this.rdoAnswerChoice3.UseVisualStyleBackColor = true;
            this.rdoAnswerChoice3.Visible = false;
            this.rdoAnswerChoice3.CheckedChanged += new System.EventHandler(this.rdoAnswerChoice3_CheckedChanged);
            // 
            // rdoAnswerChoice2
            // 
            this.rdoAnswerChoice2.AutoSize = true;
            this.rdoAnswerChoice2.Location = new System.Drawing.Point(32, 137);
            this.rdoAnswerChoice2.Name = "rdoAnswerChoice2";
            this.rdoAnswerChoice2.Size = new System.Drawing.Size(105, 17);
            this.rdoAnswerChoice2.TabIndex = 24;
            this.rdoAnswerChoice2.TabStop = true;
            this.rdoAnswerChoice2.Text = "Answer Choice 3";
            this.rdoAnswerChoice2.UseVisualStyleBackColor = true;
            this.rdoAnswerChoice2.Visible = false;
            this.rdoAnswerChoice2.CheckedChanged += new System.EventHandler(this.rdoAnswerChoice2_CheckedChanged);
            // 
            // rdoAnswerChoice1
            // 
            this.rdoAnswerChoice1.AutoSize = true;
            this.rdoAnswerChoice1.Location = new System.Drawing.Point(32, 101);
            this.rdoAnswerChoice1.Name = "rdoAnswerChoice1";
            this.rdoAnswerChoice1.Size = new System.Drawing.Size(105, 17);
            this.rdoAnswerChoice1.TabIndex = 23;
            this.rdoAnswerChoice1.TabStop = true;
            this.rdoAnswerChoice1.Text = "Answer Choice 2";
            this.rdoAnswerChoice1.UseVisualStyleBackColor = true;
            this.rdoAnswerChoice1.Visible = false;
            this.rdoAnswerChoice1.CheckedChanged += new System.EventHandler(this.rdoAnswerChoice1_CheckedChanged);
            // 
            // rdoAnswerChoice0
            // 
            this.rdoAnswerChoice0.AutoSize = true;
            this.rdoAnswerChoice0.Location = new System.Drawing.Point(32, 65);
            this.rdoAnswerChoice0.Name = "rdoAnswerChoice0";
            this.rdoAnswerChoice0.Size = new System.Drawing.Size(105, 17);
            this.rdoAnswerChoice0.TabIndex = 22;
            this.rdoAnswerChoice0.TabStop = true;
            this.rdoAnswerChoice0.Text = "Answer Choice 1";
            this.rdoAnswerChoice0.UseVisualStyleBackColor = true;
            this.rdoAnswerChoice0.Visible = false;
            this.rdoAnswerChoice0.CheckedChanged += new System.EventHandler(this.rdoAnswerChoice0_CheckedChanged);
            // 
            // lblQuestionWord
            // 
            this.lblQuestionWord.AutoSize = true;
            this.lblQuestionWord.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.questionBindingSource, "Word", true));
            this.lblQuestionWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestionWord.Location = new System.Drawing.Point(198, 31);
            this.lblQuestionWord.Name = "lblQuestionWord";
            this.lblQuestionWord.Size = new System.Drawing.Size(41, 13);
            this.lblQuestionWord.TabIndex = 21;
            this.lblQuestionWord.Text = "label7";
            this.lblQuestionWord.Visible = false;
            // 
            // questionBindingSource
            // 
            this.questionBindingSource.DataSource = typeof(QuadeTia.Vocab.Domain.BOs.Entities.Question);
            this.questionBindingSource.CurrentChanged += new System.EventHandler(this.questionBindingSource_CurrentChanged);
            // 
            // lblQuestionSentence
            // 
            this.lblQuestionSentence.AutoSize = true;
            this.lblQuestionSentence.Location = new System.Drawing.Point(12, 31);
            this.lblQuestionSentence.Name = "lblQuestionSentence";
            this.lblQuestionSentence.Size = new System.Drawing.Size(180, 13);
            this.lblQuestionSentence.TabIndex = 20;
            this.lblQuestionSentence.Text = "Q: What is the meaning of the word :";
            this.lblQuestionSentence.Visible = false;
            // 
            // grpExamTimers
            // 
            this.grpExamTimers.Controls.Add(this.pbSecDigit0);
            this.grpExamTimers.Controls.Add(this.pbSecDigit2);
            this.grpExamTimers.Controls.Add(this.pbSecDigit1);
            this.grpExamTimers.Controls.Add(this.pbMinDigit0);
            this.grpExamTimers.Controls.Add(this.pbMinDigit1);
            this.grpExamTimers.Controls.Add(this.pbMinDigit2);
            this.grpExamTimers.Controls.Add(this.label4);
            this.grpExamTimers.Controls.Add(this.label5);
            this.grpExamTimers.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpExamTimers.Location = new System.Drawing.Point(3, 16);
            this.grpExamTimers.Name = "grpExamTimers";
            this.grpExamTimers.Size = new System.Drawing.Size(932, 40);
            this.grpExamTimers.TabIndex = 25;
            this.grpExamTimers.TabStop = false;
            this.grpExamTimers.Visible = false;
            // 
            // pbSecDigit0
            // 
            this.pbSecDigit0.Image = ((System.Drawing.Image)(resources.GetObject("pbSecDigit0.Image")));
            this.pbSecDigit0.Location = new System.Drawing.Point(458, 14);
            this.pbSecDigit0.Name = "pbSecDigit0";
            this.pbSecDigit0.Size = new System.Drawing.Size(17, 27);
            this.pbSecDigit0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbSecDigit0.TabIndex = 29;
            this.pbSecDigit0.TabStop = false;
            // 
            // pbSecDigit2
            // 
            this.pbSecDigit2.Image = ((System.Drawing.Image)(resources.GetObject("pbSecDigit2.Image")));
            this.pbSecDigit2.Location = new System.Drawing.Point(426, 14);
            this.pbSecDigit2.Name = "pbSecDigit2";
            this.pbSecDigit2.Size = new System.Drawing.Size(17, 27);
            this.pbSecDigit2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbSecDigit2.TabIndex = 28;
            this.pbSecDigit2.TabStop = false;
            this.pbSecDigit2.Visible = false;
            // 
            // pbSecDigit1
            // 
            this.pbSecDigit1.Image = ((System.Drawing.Image)(resources.GetObject("pbSecDigit1.Image")));
            this.pbSecDigit1.Location = new System.Drawing.Point(442, 14);
            this.pbSecDigit1.Name = "pbSecDigit1";
            this.pbSecDigit1.Size = new System.Drawing.Size(17, 27);
            this.pbSecDigit1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbSecDigit1.TabIndex = 27;
            this.pbSecDigit1.TabStop = false;
            // 
            // pbMinDigit0
            // 
            this.pbMinDigit0.Image = ((System.Drawing.Image)(resources.GetObject("pbMinDigit0.Image")));
            this.pbMinDigit0.Location = new System.Drawing.Point(213, 14);
            this.pbMinDigit0.Name = "pbMinDigit0";
            this.pbMinDigit0.Size = new System.Drawing.Size(17, 27);
            this.pbMinDigit0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMinDigit0.TabIndex = 26;
            this.pbMinDigit0.TabStop = false;
            // 
            // pbMinDigit1
            // 
            this.pbMinDigit1.Image = ((System.Drawing.Image)(resources.GetObject("pbMinDigit1.Image")));
            this.pbMinDigit1.Location = new System.Drawing.Point(197, 14);
            this.pbMinDigit1.Name = "pbMinDigit1";
            this.pbMinDigit1.Size = new System.Drawing.Size(17, 27);
            this.pbMinDigit1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMinDigit1.TabIndex = 25;
            this.pbMinDigit1.TabStop = false;
            // 
            // pbMinDigit2
            // 
            this.pbMinDigit2.Image = ((System.Drawing.Image)(resources.GetObject("pbMinDigit2.Image")));
            this.pbMinDigit2.Location = new System.Drawing.Point(181, 14);
            this.pbMinDigit2.Name = "pbMinDigit2";
            this.pbMinDigit2.Size = new System.Drawing.Size(17, 27);
            this.pbMinDigit2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMinDigit2.TabIndex = 24;
            this.pbMinDigit2.TabStop = false;
            this.pbMinDigit2.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(174, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Total minutes elapsed for the exam:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(258, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Elapsed seconds for this question:";
            // 
            // timerElapsedExamMinutes
            // 
            this.timerElapsedExamMinutes.Interval = 60000;
            this.timerElapsedExamMinutes.Tick += new System.EventHandler(this.timerElapsedExamMinutes_Tick);
            // 
            // timerElapsedQuestionSecs
            // 
            this.timerElapsedQuestionSecs.Interval = 1000;
            this.timerElapsedQuestionSecs.Tick += new System.EventHandler(this.timerElapsedQuestionSecs_Tick);
            // 
            // Practice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 498);
            this.Controls.Add(this.grpExamSheet);
            this.Controls.Add(this.grpExamConfig);
            this.Controls.Add(this.grpQueryForQuestion);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Practice";
            this.Text = "Practice Test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Practice_FormClosing);
            this.Load += new System.EventHandler(this.Practice_Load);
            this.grpQueryForQuestion.ResumeLayout(false);
            this.grpQueryForQuestion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuestionLimit)).EndInit();
            this.grpExamConfig.ResumeLayout(false);
            this.grpExamConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNegtativeMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQExpiringSecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExamEndingMinutes)).EndInit();
            this.grpExamSheet.ResumeLayout(false);
            this.grpQuestion.ResumeLayout(false);
            this.grpQuestion.PerformLayout();
            this.grpQuestionBindingNavigator.ResumeLayout(false);
            this.grpQuestionBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.questionBindingSource)).EndInit();
            this.grpExamTimers.ResumeLayout(false);
            this.grpExamTimers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSecDigit0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSecDigit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSecDigit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMinDigit0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMinDigit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMinDigit2)).EndInit();
            this.ResumeLayout(false);

        }

        private GroupBox grpQueryForQuestion;
        private RadioButton rdoAnswerChoice0;
        private CheckBox chkHideignored;
        private NumericUpDown numericUpDownQuestionLimit;
        private Label label1;
        private CheckBox chkQuestionNonLearnedOnly;
        private CheckBox chkDontRepeatPreviousQ;
        private CheckBox chkQuestionFavouritesOnly;
        private GroupBox grpExamConfig;
        private NumericUpDown numericUpDownQExpiringSecs;
        private CheckBox chkQuestionExpiringSecs;
        private Label label2;
        private NumericUpDown numericUpDownExamEndingMinutes;
        private Button btnStart;
        private CheckBox chkQuestionRandomFromDictionary;
        private Label label3;
        private CheckBox chkExamEndsIn;
        private Label lblQuestionWord;
        private Label lblQuestionSentence;
        private GroupBox grpExamSheet;
        private GroupBox grpQuestion;
        private GroupBox grpExamTimers;
        private Label label4;
        private Label label5;
        private RadioButton rdoAnswerChoice4;
        private RadioButton rdoAnswerChoice3;
        private RadioButton rdoAnswerChoice2;
        private RadioButton rdoAnswerChoice1;
        private System.Windows.Forms.Timer timerElapsedExamMinutes;
        private System.Windows.Forms.Timer timerElapsedQuestionSecs;
        private Button btnMoveNext;
        private GroupBox grpQuestionBindingNavigator;
        private Label label6;
        private Label lblTotalQuestion;
        private TextBox txtBindingSourceCurrentNumber;
        private Button btnStopExam;
        private CheckBox chkNegativeMarkOnWrongAnswer;
        private NumericUpDown numericUpDownNegtativeMark;
        private PictureBox pbSecDigit0;
        private PictureBox pbSecDigit2;
        private PictureBox pbSecDigit1;
        private PictureBox pbMinDigit0;
        private PictureBox pbMinDigit1;
        private PictureBox pbMinDigit2;
        private RadioButton rdoNoAnswer;
        private CheckBox chkUpdateLearnedIfCorrect;
        private ToolTip toolTip1;
        private ComboBox cmbSpecificAlphabet;
        private CheckBox chkSpecificAlphabet;
        /// <summary>
        /// Its Position is used as an index into questions, so its DataSource must remain that same
        /// array.
        /// </summary>
        private BindingSource questionBindingSource;

        #endregion
    }
}
