/*
 * Wraps an exam-history repository and builds HTML reports of practice tests. Inserting, listing,
 * fetching the latest result and deleting all pass straight to the repository given to the
 * constructor. InsertNewRecord first stamps the current local time onto a new ExamHistory.
 * GenerateResult walks the answered questions once, writing one table row per question and sorting
 * words into correct and wrong lists. It then computes the score and splices a summary message
 * into a placeholder near the top of the page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using QuadeTia.Vocab.Domain.BOs.Entities;
using QuadeTia.Vocab.Domain.Repositories;
using QuadeTia.Vocab.Domain.Services;
using QuadeTia.Vocab.SharedResources;
using QuadeTia.Vocab.SharedResources.Properties;

namespace QuadeTia.Vocab.App_Services
{
    public class ExamHistoryService : IExamHistoryService
    {
        private readonly IExamHistoryRepository _examRepository = null;

        public ExamHistoryService(IExamHistoryRepository repository)
        {
            _examRepository = repository;
        }

        /// <summary>
        /// The word lists and updateLearnedStatus go to the repository alongside the entity rather
        /// than inside it, and ExamDate takes local time from DateTime.Now.
        /// </summary>
        public void InsertNewRecord(int totalCorrect, int totalQuestions,decimal totalScored, String resultHtml, IEnumerable<string> testedWords,
            IEnumerable<string> correctAnsweredWords, IEnumerable<string> wrongAnsweredWords, bool updateLearnedStatus)
        {
            ExamHistory history = new ExamHistory
            {
                ExamDate = DateTime.Now,
                NumberCorrected = totalCorrect,
                NumberQuestioned = totalQuestions,
                Scored = totalScored,
                ResultHTML = resultHtml
            };

            _examRepository.AddNewHistory(history, testedWords, correctAnsweredWords, wrongAnsweredWords, updateLearnedStatus);
        }

        public String GetLatestExamResult()
        {
            return _examRepository.GetLatestExamResult();
        }

        public List<ExamHistory> ListExamHistory(bool reverse)
        {
            return _examRepository.ListHistory(reverse);
        }

        public TaskResult DeleteHistory(int id)
        {
            return _examRepository.DeleteHistory(id);
        }

        public TestResult GenerateResult(Question[] questions, DateTime examStarted, bool applyNegativeMarkOnWrongAnswer, decimal negativeMarkForWrongAnswer)
        {
            #region buildingResult
            String result = String.Format("<html><head><title>Test result of {0}</title></head>",examStarted)
                          + "<body style=\"background-color: "+ColorTranslator.ToHtml(Settings.Default.practiceTestResultBackgroundColor)+"; font-family: Verdana, Times New Roman; font-size: 8pt;\">";

            // The summary needs totals that are known only after the loop, so this marker is
            // written now and swapped for the finished message once scoring is done.
            result += "%CORRECTNESS_INFO_STRING%"; //going to replace this part after completion. 

            result += "<table border=\"1\" width=\"100%\">" +
                        "<tr>" +
                            "<td><font face=\"verdana\" color=\"#2D39D7\" size=\"-1\"><b>Question Word</b></font></td>" +
                            "<td><font color=\"#2D39D7\" face=\"verdana\" size=\"-1\"><b>Your Answer</b></font></td>" +
                            "<td align=\"center\" style=\"width:50px;\">&nbsp; </td>" +
                            "<td><font color=\"#2D39D7\" face=\"verdana\" size=\"-1\"><b>Correct Answer</b></font></td>" +
                        "</tr>";

            decimal score = 0.0M;
            decimal negativeMarks = 0.0M;

            var correctedWords = new List<String>();
            var wrongAnsweredWords = new List<String>();

            for (int i = 0; i < questions.Length; i++)
            {
                Question q = questions[i];
                bool correct = false;

                result += "<tr>";
                result += String.Format("<td><font face=\"verdana\" size=\"-1\">{0}</font></td>",q.Word);
                // Answers match only on exact, case-sensitive string equality, so any difference
                // in case or spacing counts as wrong.
                if (q.CorrectAnswer == q.CandidatesAnswer)
                {
                    result += String.Format("<td><font face=\"verdana\" size=\"-1\">{0}</font></td>", q.CandidatesAnswer);
                    correct = true;

                    correctedWords.Add(q.Word);
                }
                else
                {
                    // An unanswered question, marked by text_NotAnswered, counts as wrong but
                    // costs nothing; only a wrong attempt adds negativeMarkForWrongAnswer.
                    if (applyNegativeMarkOnWrongAnswer && q.CandidatesAnswer != TestResources.text_NotAnswered)
                    {
                        negativeMarks = negativeMarks + negativeMarkForWrongAnswer;
                    }

                    // The first slot closes the style attribute's quote. An unanswered question
                    // gets just the quote, while a wrong answer also gets a strike-through.
                    result += String.Format("<td><font size=\"-1\"><div style=\"font-family:verdana;color: #ff0000; {0}>{1}</div></font></td>",
                                        (q.CandidatesAnswer == TestResources.text_NotAnswered) ? "\"" : " text-decoration: line-through\"", q.CandidatesAnswer);
                    wrongAnsweredWords.Add(q.Word);
                }

                result += String.Format("<td><font face=\"verdana\" size=\"-1\"><img border=\"0\" src=\"{0}\"></font></td>",
                                        (correct) ? ResourceHelper.SymbolCorrectImagePath : ResourceHelper.SymbolWrongImagePath);
                result += String.Format("<td><font face=\"verdana\" size=\"-1\">{0}</font></td>",
                                        (correct) ? "&nbsp;" : String.Format("<span style=\"color: #008000\">{0}</span>", q.CorrectAnswer));
                result += "</tr>";
            }

            result += "</table></body></html>";

            int totalCorrect = correctedWords.Count;
            decimal percentage = 0.0M;
            // With an empty question array, questions.Length is zero and the division throws
            // DivideByZeroException; the empty catch then leaves percentage at zero. Example: 8
            // correct and 2 wrong with a 0.25 penalty out of 10 gives a score of 7.5 and 75
            // percent.
            try
            {
                if (applyNegativeMarkOnWrongAnswer)
                {
                    score = totalCorrect - negativeMarks;
                    percentage = score * 100 / questions.Length;
                }
                else
                {
                    // The 100M literal forces decimal division, so 7 correct out of 9 gives 77.77…
                    // rather than a truncated integer result.
                    percentage = totalCorrect * 100M / questions.Length;
                }
            }
            catch
            {
            }

            String message = "<h3>Hello {0}! You got {1} answer{2} correct out of {3} questions. </h3>";
            // The plural "s" is added only above one, so zero correct reads "answer".
            message = String.Format(message, Environment.UserName,
                                    totalCorrect, ((totalCorrect > 1) ? "s" : ""), questions.Length);
            if(applyNegativeMarkOnWrongAnswer)
            {
                // A score of zero or below shows as "0". The "#.##" format prints at most two
                // decimals, drops trailing zeros (7.50 becomes 7.5) and omits the leading zero, so
                // 0.5 shows as ".5".
                message = message + String.Format("<b>You scored {0} out of {1}</b>", score > 0.0M ? score.ToString("#.##") : "0", questions.Length);
            }
            message = message + String.Format("<br><b>Obtained percentage : {0}%</b><p>", percentage > 0.0M ? percentage.ToString("#.##") : "0");

            result = result.Replace("%CORRECTNESS_INFO_STRING%", message);
            #endregion

            // Score carries the percentage rather than the raw score. It can be negative when
            // penalties outweigh correct answers, even though the message shows "0".
            return new TestResult
                       {
                           ResultHTML = result,
                           CorrectedWords = correctedWords,
                           WrongAnsweredWords = wrongAnsweredWords,
                           Score = percentage
                       };
        }
    }
}
