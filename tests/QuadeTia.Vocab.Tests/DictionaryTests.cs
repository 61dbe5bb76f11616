/*
 * Runs the dictionary service against a test database that each test's constructor resets. Tests
 * cover the insert rules, reading, updating, searching and deleting words. Others cover the
 * filters of the memorizer list and of question generation, excluding words that appeared in an
 * earlier exam, and choosing wrong answers.
 */
using System;
using System.Linq;
using QuadeTia.Vocab.App_Services;
using QuadeTia.Vocab.Domain.BOs;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using QuadeTia.Vocab.Domain.Services;
using QuadeTia.Vocab.Tiers_Hub;
using Xunit;

namespace QuadeTia.Vocab.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one at a time, so this class and ExamHistoryTests
    /// never reset the shared database under each other.
    /// </summary>
    [Collection("database")]
    public class DictionaryTests
    {
        readonly IWordDictionaryService svc;

        public DictionaryTests()
        {
            // The reset must come before the service is fetched so every test starts from an empty
            // dictionary.
            TestDb.Reset();
            svc = CommonServiceLocator.GetDictionaryService();
        }

        // apple: learned, favourite; avid: ignored; bold: favourite; calm: learned, ignored; dune: none
        void Seed()
        {
            // Words go in out of alphabetical order, so any alphabetical result below comes from
            // the query and not from insertion order.
            svc.InsertNewWord("dune", "noun", "sand hill", "");
            svc.InsertNewWord("calm", "adjective", "quiet", "", learned: true, ignored: true);
            svc.InsertNewWord("bold", "adjective", "brave", "", favourite: true);
            svc.InsertNewWord("avid", "adjective", "eager", "", ignored: true);
            svc.InsertNewWord("apple", "noun", "a fruit", "", learned: true, favourite: true);
        }

        /// <summary>
        /// Joins the selected words with commas; an empty sequence gives "".
        /// </summary>
        static string Words<T>(System.Collections.Generic.IEnumerable<T> items, Func<T, string> word)
        {
            return string.Join(",", items.Select(word));
        }

        [Fact]
        public void WordsAreAddedReadUpdatedSearchedAndDeleted()
        {
            // A word that is only whitespace is refused.
            Assert.False(svc.InsertNewWord("  ", "noun", "x", "").Success);
            // The surrounding spaces are trimmed, which is why the later "abate" insert fails as a
            // duplicate and the read by "abate" finds it.
            Assert.True(svc.InsertNewWord(" abate ", "verb", "to lessen one's pain", "The storm abated.", learned: true).Success);
            Assert.False(svc.InsertNewWord("abate", "verb", "other", "").Success);
            Assert.True(svc.InsertNewWord("zeal", "noun", "passion", "").Success);
            // The apostrophe is removed from the word itself (stored as "dont"), while apostrophes
            // in the explanation are kept, as the next assertion shows.
            Assert.True(svc.InsertNewWord("don't", "verb", "do not", "").Success);

            var w = svc.GetDictionaryWord("abate");
            Assert.Equal(new object[] { "abate", "verb", "to lessen one's pain", "The storm abated.", true, false, false },
                new object[] { w.Word, w.PartsOfSpeech, w.Explanation, w.ExampleSentence, w.IsLearned, w.IsFavourite, w.IsIgnored });
            Assert.Equal("dont", svc.GetDictionaryWord("don't").Word);

            w.Explanation = "to make less 'intense'";
            w.IsFavourite = true;
            // UpdateWord stores the changed explanation, quotes included, and the new favourite
            // flag without clearing IsLearned.
            Assert.True(svc.UpdateWord(w).Success);
            w = svc.GetDictionaryWord("abate");
            Assert.Equal("to make less 'intense'", w.Explanation);
            Assert.True(w.IsFavourite && w.IsLearned);

            Assert.True(svc.IsWordAlreadyExist("zeal"));
            Assert.Equal(3, svc.GetTotalNumberOfWords());
            // The words were inserted as abate, zeal, dont but come back as abate,dont,zeal.
            Assert.Equal("abate,dont,zeal", Words(svc.ListDictionaryWords(true), x => x.Word));
            // The search term is trimmed before matching, so " do " finds only "dont".
            Assert.Equal("dont", Words(svc.SearchDictionaryForWord(" do "), x => x.Word));

            Assert.True(svc.DeleteWord("zeal").Success);
            Assert.False(svc.IsWordAlreadyExist("zeal"));
            // DeleteAllWords is reached through the concrete class, not the interface.
            Assert.True(((WordDictionaryService)svc).DeleteAllWords().Success);
            Assert.Equal(0, svc.GetTotalNumberOfWords());
        }

        [Fact]
        public void MemorizerListFollowsItsFilters()
        {
            Seed();
            Func<Action<MemorizerQuery>, string> search = set =>
            {
                // Every case starts from unlimited words in alphabetical order and changes only
                // what its lambda sets.
                var q = new MemorizerQuery { ShowUnlimitedWords = true, OrderBy = OrderByOption.AlphabeticalOrder };
                set(q);
                return Words(svc.SearchDictionaryForMemorizer(q), x => x.Word);
            };
            // Ignored words (avid, calm) are listed unless HideIgnored is set.
            Assert.Equal("apple,avid,bold,calm,dune", search(q => { }));
            Assert.Equal("apple,calm", search(q => q.LearnedOnly = true));
            Assert.Equal("avid,bold,dune", search(q => q.NotLearnedOnly = true));
            Assert.Equal("apple,bold", search(q => q.FavouritesOnly = true));
            Assert.Equal("apple,bold,dune", search(q => q.HideIgnored = true));
            Assert.Equal("apple,avid", search(q => { q.FilterSpecificAlphabet = true; q.TheFilteringSpecificAlphabet = "a"; }));
            // With a limit of 2 the first two words in alphabetical order are taken.
            Assert.Equal("apple,avid", search(q => { q.ShowUnlimitedWords = false; q.LimitingWords = 2; }));
            var random = search(q => q.OrderBy = OrderByOption.Random).Split(',');
            // A random order can only be checked as a permutation of all five words.
            Assert.Equal("apple,avid,bold,calm,dune", string.Join(",", random.OrderBy(x => x)));
        }

        [Fact]
        public void QuestionsFollowTheirFiltersAndSkipEarlierExamWords()
        {
            Seed();
            Func<Action<QuestionGenerationQuery>, string> generate = set =>
            {
                var q = new QuestionGenerationQuery { LimitingWords = 10, OrderBy = OrderByOption.AlphabeticalOrder };
                set(q);
                return Words(svc.GenerateQuestions(q), x => x.Word);
            };
            // Traced against the seed: avid, bold and dune are the words not learned.
            Assert.Equal("avid,bold,dune", generate(q => q.NotLearnedOnly = true));
            Assert.Equal("apple,bold", generate(q => q.FavouritesOnly = true));
            Assert.Equal("apple,bold,dune", generate(q => q.HideIgnored = true));
            Assert.Equal("bold", generate(q => { q.FilterSpecificAlphabet = true; q.TheFilteringSpecificAlphabet = "b"; }));
            Assert.Equal("apple,avid", generate(q => q.LimitingWords = 2));
            Assert.Equal(5, generate(q => q.OrderBy = OrderByOption.Random).Split(',').Length);

            // A default query limited to one word gives apple; its candidate answer starts as "Not
            // Answered".
            var question = svc.GenerateQuestions(new QuestionGenerationQuery { LimitingWords = 1 })[0];
            Assert.Equal(new[] { "apple", "a fruit", "Not Answered" }, new[] { question.Word, question.CorrectAnswer, question.CandidatesAnswer });

            CommonServiceLocator.GetExamHistoryService().InsertNewRecord(1, 2, 50, "<html/>", new[] { "avid", "bold" }, new[] { "avid" }, new[] { "bold" }, false);
            // The recorded exam asked avid and bold, so with DontRepeatPreviousQuestions only
            // apple, calm and dune remain.
            Assert.Equal("apple,calm,dune", generate(q => q.DontRepeatPreviousQuestions = true));

            var wrong = svc.GetWrongChoicesForExam(3, "a fruit");
            Assert.Equal(3, wrong.Distinct().Count());
            // Wrong choices are distinct explanations of other words and never the correct answer.
            Assert.Empty(wrong.Where(x => x == "a fruit" || !new[] { "sand hill", "quiet", "brave", "eager" }.Contains(x)));
            // Asking for 10 returns only the 4 other explanations that exist.
            Assert.Equal(4, svc.GetWrongChoicesForExam(10, "a fruit").Length);
        }
    }
}
