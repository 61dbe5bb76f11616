/*
 * Checks the keyword search. A search sentence is turned into keywords, and the tests count how
 * many of those keywords a message holds. The percentage and full-match checks build on that
 * count. The Levenshtein similarity score is also checked, expressed in percent.
 */
using Xunit;

namespace QuadeTia.Business.FrameworkExtensions.Tests
{
    public class SearchEngineTests
    {
        [Fact]
        public void SearchMatchesKeywordsWithoutNoiseWordsInHtmlMessages()
        {
            var engine = new SearchEngine("<p>The <b>quick</b> brown fox</p>", true, true);
            const string message = "<div>A quick <i>red</i> fox</div><script>var brown = 1;</script>";
            // The noise word "The" is dropped, which leaves quick, brown and fox. Brown appears
            // only inside the script element, so only quick and fox are counted, giving 2.
            Assert.Equal(2, engine.MatchCount(message, true));
            // 2 of the 3 keywords are found, so 2 / 3 × 100 ≈ 66.667 percent, compared to three
            // decimals.
            Assert.Equal(200f / 3, engine.MatchPercent(message, true), 3);
            Assert.False(engine.IsFullMatch(message, true));
            Assert.True(engine.IsFullMatch("Fox, brown and quick.", false));
            // With these flags the markup and the noise words "and" and "the" are dropped. The
            // repeated word is kept once and the result comes back in alphabetical order.
            Assert.Equal(new[] { "apple", "zebra" }, SearchEngine.GetKeywordsFromSentence("Zebra, <b>apple</b> and the zebra!", true, true));
            // Turning kitten into sitting takes 3 edits, and the longer text has 7 letters. So (7
            // − 3) / 7 × 100 ≈ 57.143.
            Assert.Equal(100f * 4 / 7, SearchEngine.GetLevenshteinSimilarity("kitten", "sitting"), 3);
        }

        [Fact]
        public void SearchRulesForPlainSentencesEmptyInputAndSimilarity()
        {
            // not a message: noise words are searched for too
            var engine = new SearchEngine("the fox", false, false);
            // Here the keywords are "the" and "fox". The message "a fox" holds only fox, so 1 of 2
            // gives 50.
            Assert.Equal(50f, engine.MatchPercent("a fox", false));
            Assert.Equal(0, engine.MatchCount(" ", false));
            Assert.False(engine.IsFullMatch(null, false));
            var empty = new SearchEngine("  ", true, false);
            // A search sentence with no keywords gives 0 rather than dividing by zero.
            Assert.Equal(0f, empty.MatchPercent("fox", false));
            // a repeated search word counts once
            var twice = new SearchEngine("fox and fox", false, false);
            // The keywords are fox and "and", and both appear in the message, so 2 of 2 gives 100.
            Assert.Equal(100f, twice.MatchPercent("a fox and a dog", false));
            Assert.True(twice.IsFullMatch("a fox and a dog", false));
            Assert.False(empty.IsFullMatch("fox", false));
            Assert.Empty(SearchEngine.GetKeywordsFromSentence(null, false, false));
            // With both flags off the words keep their input order, unlike the sorted result
            // above.
            Assert.Equal(new[] { "zebra", "apple" }, SearchEngine.GetKeywordsFromSentence("zebra apple", false, false));

            // The third argument makes markup, punctuation and repeated spaces count for nothing,
            // so the two texts compare as equal.
            Assert.Equal(100f, SearchEngine.GetLevenshteinSimilarity("<b>same</b> text!", "same  text?", true));
            // All 3 letters differ over a length of 3, which leaves 0.
            Assert.Equal(0f, SearchEngine.GetLevenshteinSimilarity("abc", "xyz"));
            Assert.Equal(100f, SearchEngine.GetLevenshteinSimilarity("", ""));
            Assert.Equal(0f, SearchEngine.GetLevenshteinSimilarity(null, "abc"));
        }
    }
}
