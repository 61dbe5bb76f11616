/*
 * Tests the exam history service and repository on a database reset for each test. GenerateResult
 * is checked for its counts, its score with and without negative marks, and its HTML. Stored
 * records are checked for how they change learned flags, how they list in both orders and which
 * words they track, and deleting one or several records is checked too. The last test checks that
 * vacuuming keeps the data and that a bad database path is reported through Success rather than
 * thrown.
 */
using System;
using System.Linq;
using QuadeTia.Vocab.DAL;
using QuadeTia.Vocab.Domain.BOs.Entities;
using QuadeTia.Vocab.Domain.Services;
using QuadeTia.Vocab.SharedResources;
using QuadeTia.Vocab.Tiers_Hub;
using Xunit;

namespace QuadeTia.Vocab.Tests
{
    [Collection("database")]
    public class ExamHistoryTests
    {
        readonly IExamHistoryService exams;

        public ExamHistoryTests()
        {
            TestDb.Reset();
            exams = CommonServiceLocator.GetExamHistoryService();
        }

        static Question Q(string word, string answer)
        {
            // The correct answer is always the word plus " meaning"; the answer argument is what
            // the candidate chose.
            return new Question(word, word + " meaning", answer);
        }

        [Fact]
        public void ResultCountsCorrectWrongAndUnansweredWithAndWithoutNegativeMarks()
        {
            // a and b are right, c is a wrong choice and d was left unanswered.
            var questions = new[] { Q("a", "a meaning"), Q("b", "b meaning"), Q("c", "x meaning"), Q("d", "Not Answered") };

            // Without negative marks the score is 2 of 4, that is 50.
            var plain = exams.GenerateResult(questions, DateTime.Now, false, 0.5m);
            Assert.Equal(new[] { "a", "b" }, plain.CorrectedWords);
            Assert.Equal(new[] { "c", "d" }, plain.WrongAnsweredWords);
            Assert.Equal(50m, plain.Score);
            Assert.Contains("2 answers correct out of 4 questions", plain.ResultHTML);
            // The wrong choice appears struck through in the result HTML.
            Assert.Contains("line-through\">x meaning<", plain.ResultHTML);
            // The correctness placeholder must be fully replaced.
            Assert.DoesNotContain("%CORRECTNESS_INFO_STRING%", plain.ResultHTML);

            // Only the wrong answer costs a mark, the unanswered one does not: (2 - 0.5) of 4.
            var negative = exams.GenerateResult(questions, DateTime.Now, true, 0.5m);
            // 1.5 of 4 questions gives 1.5 / 4 × 100 = 37.5.
            Assert.Equal(37.5m, negative.Score);
            // The expected text is built with the same "#.##" format so the decimal separator
            // matches the current culture.
            Assert.Contains("You scored " + 1.5m.ToString("#.##") + " out of 4", negative.ResultHTML);

            var empty = exams.GenerateResult(new Question[0], DateTime.Now, true, 0.5m);
            // An exam with no questions scores 0 instead of failing on division by zero.
            Assert.Equal(0m, empty.Score);
            Assert.Empty(empty.CorrectedWords);
            Assert.Contains("out of 0 questions", empty.ResultHTML);
        }

        [Fact]
        public void RecordsAreStoredListedAndDeleted()
        {
            var dict = CommonServiceLocator.GetDictionaryService();
            dict.InsertNewWord("apple", "noun", "a fruit", "", learned: true);
            dict.InsertNewWord("bold", "adjective", "brave", "");
            dict.InsertNewWord("calm", "adjective", "quiet", "", learned: true);
            // Starting one second back gives the InRange check on ExamDate some slack.
            var started = DateTime.Now.AddSeconds(-1);

            // With the last argument true, the corrected word bold becomes learned and the wrong
            // word apple becomes not learned.
            exams.InsertNewRecord(1, 2, 50m, "<p>first</p>", new[] { "apple", "bold" }, new[] { "bold" }, new[] { "apple" }, true);
            Assert.True(dict.GetDictionaryWord("bold").IsLearned);
            Assert.False(dict.GetDictionaryWord("apple").IsLearned);
            exams.InsertNewRecord(1, 1, 100m, "<p>second</p>", new[] { "apple" }, new[] { "apple" }, new string[0], false);
            // With false, learned flags are left alone even though apple was answered correctly.
            Assert.False(dict.GetDictionaryWord("apple").IsLearned);

            var list = exams.ListExamHistory(false);
            Assert.Equal(new[] { "<p>first</p>", "<p>second</p>" }, list.Select(h => h.ResultHTML));
            // Passing true lists the same records in reverse order.
            Assert.Equal(list.Select(h => h.ID).Reverse(), exams.ListExamHistory(true).Select(h => h.ID));
            var first = list[0];
            // LearnedWordCount is 2 here, the words learned after the first record (bold and calm,
            // since apple was unlearned).
            Assert.Equal(new object[] { 1, 2, 50m, 2 }, new object[] { first.NumberCorrected, first.NumberQuestioned, first.Scored, first.LearnedWordCount });
            Assert.InRange(first.ExamDate, started, DateTime.Now);
            Assert.Equal("<p>second</p>", exams.GetLatestExamResult());

            var repository = new ExamHistoryRepository(AppConstants.DictionaryDatabaseFilePath);
            // Words from both records are tracked; deleting the first leaves only apple, from the
            // second.
            Assert.Equal(new[] { "apple", "bold" }, repository.GetAllWordsThatAppearedInExam().OrderBy(w => w));
            Assert.True(exams.DeleteHistory((int)first.ID).Success);
            Assert.Equal(new[] { "apple" }, repository.GetAllWordsThatAppearedInExam());
            Assert.Single(exams.ListExamHistory(false));

            exams.InsertNewRecord(0, 1, 0m, "<p>third</p>", new[] { "calm" }, new string[0], new[] { "calm" }, false);
            // Several records can be deleted by ID in one call, which also empties the tracked
            // exam words.
            Assert.True(repository.DeleteHistories(exams.ListExamHistory(false).Select(h => h.ID).ToArray()).Success);
            Assert.Empty(exams.ListExamHistory(true));
            Assert.Empty(repository.GetAllWordsThatAppearedInExam());
        }

        [Fact]
        public void DatabaseIsVacuumedAndAFailureIsReported()
        {
            var dict = CommonServiceLocator.GetDictionaryService();
            dict.InsertNewWord("apple", "noun", "a fruit", "");
            Assert.True(CommonServiceLocator.GetDbManager().VacuumDatabase().Success);
            Assert.Equal("a fruit", dict.GetDictionaryWord("apple").Explanation);

            // The folder does not exist, so vacuuming fails; the failure comes back as Success
            // false instead of an exception.
            var missing = new DBMManager(System.IO.Path.Combine(AppConstants.TheAppDataFolderPath, "no such folder", "x.s3db")).VacuumDatabase();
            Assert.False(missing.Success);
        }
    }
}
