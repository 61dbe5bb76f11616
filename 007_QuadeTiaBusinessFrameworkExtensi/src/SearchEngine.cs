namespace QuadeTia.Business.FrameworkExtensions {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text.RegularExpressions;
  using QuadeTia.SearchEngine.Levenshtein;

  /// <summary>
  ///   Class SearchEngine - search engine for emails receiving.</summary>

  public class SearchEngine {

    /// <summary>
    /// This is a deferred query, re-evaluated on every Count or Intersect call. It is empty when
    /// the search sentence is blank.
    /// </summary>
    private readonly IEnumerable<string> searchKeyWords;        //Words to search in all received emails

    /// <summary>
    ///   Initializes a new instance of the <see cref="SearchEngine" /> class.</summary>
    /// <param name="searchSentence">
    ///   The search sentence.</param>
    /// <param name="isSearchSentenceMessage">
    ///   if set to <c>true</c> [is search sentence message].</param>
    /// <param name="isSearchSentenceMessageHtml">
    ///   if set to <c>true</c> [is search sentence message HTML].</param>
    public SearchEngine(string searchSentence, bool isSearchSentenceMessage, bool isSearchSentenceMessageHtml) {
      // With no keywords, MatchCount and MatchPercent return 0 and IsFullMatch returns false.
      if (string.IsNullOrWhiteSpace(searchSentence)) {
        searchKeyWords = new string[] { };
      } else {
        if (isSearchSentenceMessageHtml) searchSentence = convertHtmlToRawText(searchSentence);
        // Distinct makes each search word count once in the MatchPercent denominator.
        searchKeyWords = getWordsFromRawTextSentence(searchSentence).Distinct();
        // Noise words are only filtered out here when isSearchSentenceMessage is true. Words are
        // already lower case, which the list requires.
        if (isSearchSentenceMessage) searchKeyWords = searchKeyWords.Where(word => !noiseWords.Contains(word));
      }
    }

    /// <summary>
    ///   Gets the levenshtein similarity between two texts beewen 0 and 100 </summary>
    /// <param name="firstText">
    ///   The first text.</param>
    /// <param name="secondText">
    ///   The second text.</param>
    /// <param name="processHtml">
    ///   if set to <c>true</c> [process HTML].</param>
    /// <returns>
    ///   Similarity.</returns>
    public static float GetLevenshteinSimilarity(string firstText, string secondText, bool processHtml = false) {
      // Any exception thrown while preparing or scoring gives a similarity of 0.
      try {
        if (processHtml) {
          firstText = convertHtmlToRawText(firstText);
          secondText = convertHtmlToRawText(secondText);
        }
        // Punctuation is turned into spaces before scoring, so only word text is compared.
        firstText = convertRawTextToPlainWordSentence(firstText);
        secondText = convertRawTextToPlainWordSentence(secondText);
        var matcher = new MatchsMaker(firstText, secondText);
        return matcher.Score;
      } catch {
        return 0;
      }
    }

    /// <summary>
    ///   Matchs the words count.</summary>
    /// <param name="messageBody">
    ///   The message body.</param>
    /// <param name="isMessageBodyHtml">
    ///   if set to <c>true</c> [is message body HTML].</param>
    /// <returns>
    ///   count</returns>
    public int MatchCount(string messageBody, bool isMessageBodyHtml) {
      var searchKeyWordCount = searchKeyWords.Count();
      if (searchKeyWordCount == 0) return 0;
      if (string.IsNullOrWhiteSpace(messageBody)) return 0;
      if (isMessageBodyHtml) messageBody = convertHtmlToRawText(messageBody);
      var messageKeyWords = getWordsFromRawTextSentence(messageBody);
      // Intersect yields distinct words, so a word repeated in the message counts once. The result
      // is between 0 and the keyword count.
      return searchKeyWords.Intersect(messageKeyWords).Count();
    }

    /// <summary>
    ///   Matchs the words percent.</summary>
    /// <param name="messageBody">
    ///   The message body.</param>
    /// <param name="isMessageBodyHtml">
    ///   if set to <c>true</c> [is message body HTML].</param>
    /// <returns>
    ///   proc</returns>
    public float MatchPercent(string messageBody, bool isMessageBodyHtml) {  //Always returns 0 for no messageBody. 100 if all search words found.
      var searchKeyWordCount = searchKeyWords.Count();
      if (searchKeyWordCount == 0) return 0;
      if (string.IsNullOrWhiteSpace(messageBody)) return 0;
      if (isMessageBodyHtml) messageBody = convertHtmlToRawText(messageBody);
      var messageKeyWords = getWordsFromRawTextSentence(messageBody);
      var matchedCount = searchKeyWords.Intersect(messageKeyWords).Count();
      // For example, 3 of 4 search words found gives 75.
      return matchedCount * 100.0f / searchKeyWordCount;
    }

    /// <summary>
    ///   Determines whether [is full match] [the specified message body].</summary>
    /// <param name="messageBody">
    ///   The message body.</param>
    /// <param name="isMessageBodyHtml">
    ///   if set to <c>true</c> [is message body HTML].</param>
    /// <returns>
    ///   <c>true</c> if [is full match] [the specified message body]; otherwise, <c>false</c>.</returns>
    public bool IsFullMatch(string messageBody, bool isMessageBodyHtml) {
      var searchKeyWordCount = searchKeyWords.Count();
      if (searchKeyWordCount == 0) return false;
      if (string.IsNullOrWhiteSpace(messageBody)) return false;
      if (isMessageBodyHtml) messageBody = convertHtmlToRawText(messageBody);
      var messageKeyWords = getWordsFromRawTextSentence(messageBody);
      var matchedCount = searchKeyWords.Intersect(messageKeyWords).Count();
      // True only when every search word appears in the message.
      return matchedCount == searchKeyWordCount;
    }
    /// <summary>
    ///   Gets the keywords from sentence</summary>
    /// <param name="sentence">
    ///   The sentence.</param>
    /// <param name="isSearchSentenceHtml">
    ///   if set to <c>true</c> [is search sentence HTML].</param>
    /// <param name="sort">
    ///   if set to <c>true</c> [sort].</param>
    /// <returns>
    ///   keywords</returns>
    public static string[] GetKeywordsFromSentence(string sentence, bool isSearchSentenceHtml, bool sort) {
      if  (string.IsNullOrWhiteSpace(sentence)) return new string[] {};
      if (isSearchSentenceHtml) sentence = convertHtmlToRawText(sentence);
      // Noise words are always removed here, and Distinct runs after the filter.
      IEnumerable<string> words = getWordsFromRawTextSentence(sentence).Where(word => !noiseWords.Contains(word)).Distinct();
      if (sort) words = words.OrderBy(word => word);
      return words.ToArray();
    }

    /// <summary>
    ///   Gets the words from raw text sentence.</summary>
    /// <param name="rawTextSentence">
    ///   The raw text sentence.</param>
    /// <returns>
    ///   words</returns>
    private static IEnumerable<string> getWordsFromRawTextSentence(string rawTextSentence) {
      var plainWordSentence = convertRawTextToPlainWordSentence(rawTextSentence);
      // Separator runs are already single spaces, but empty entries can still appear at the ends.
      // They are filtered out next.
      var ptWords = plainWordSentence.Split(' ');
      // A token needs at least one word character, so tokens made only of "-", "#" or "." are
      // dropped. One trailing dot is removed, so "end." gives "end" and "v1.2." gives "v1.2".
      // Tokens are lower-cased to match noiseWords.
      return ptWords.Where(word => !string.IsNullOrWhiteSpace(word) && Regex.IsMatch(word, @"\A.*\w+.*\Z", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline)).Select(word => (word.EndsWith(".") ? word.Remove(word.Length-1) : word).ToLower());
    }

    /// <summary>
    ///   Converts the HTML to raw text.</summary>
    /// <param name="sourceHtml">
    ///   The source HTML.</param>
    /// <returns>
    ///   raw text</returns>
    private static string convertHtmlToRawText(string sourceHtml) {
      string res = null;
      try {
        // IgnorePatternWhitespace makes the space before "<" ignored, so the second alternative
        // matches any tag. Script blocks are removed with their content, and Singleline lets them
        // span lines. On an exception the result is null.
        res = Regex.Replace(sourceHtml, @"<script.+?</script>| <[^>]*>", "", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
      } catch { }
      return res;
    }

    /// <summary>
    ///   Converts the raw text to plain word sentence.</summary>
    /// <param name="rawText">
    ///   The raw text.</param>
    /// <returns>
    ///   text</returns>
    private static string convertRawTextToPlainWordSentence(string rawText) {
      string res = null;
      try {
        // Every run of characters other than word characters and - . # + & $ @ becomes one space.
        // For example, "C++, e-mail!" becomes "C++ e-mail ". On an exception the result is null.
        res = Regex.Replace(rawText, @"[^-.#+&$@\w]+|  ", @" ", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline);  //remove all non-word and no-space symbols
      } catch { }
      return res;
    }

    /// <summary>
    ///   Noise words excluded from keywords.
    /// </summary>
    private static readonly string[] noiseWords = new string[] {
      "top", "bottom",
      "about", "above", "abroad", "absentmindedly", "acordingly", "across", "add", "after", "afterwards", "against", "all", "along", "also", "although", "am", "among", "an", "and", "another", "any", "anybody", "anyone", "anything", "anywhere", "are", "around", "as", "at", "away", "awkwardly",
      "badly", "be", "beautifully", "because", "before", "behind", "below", "beneath", "beside", "best", "better", "between", "both", "briskly", "brutally", "but", "by",
      "can", "carefully", "case", "cheerfully", "competitively",
      "daily", "delete", "down", "during",
      "each", "eagerly", "edit", "effortlessly", "either", "even", "everybody", "everyone", "everything", "everywhere", "except", "extent", "extravagantly", "extremely",
      "few", "for", "from", "front",
      "girlishly", "gracefully", "grimly",
      "he", "hello", "her", "here", "herself", "hi", "him", "himself", "his", "home",
      "i", "if", "in", "includes", "inside", "instead", "into", "is", "it", "its", "itself",
      "know",
      "lazily", "learn", "least", "less", "lest", "lifelessly", "like", "little", "long", "loyally",
      "many", "me", "means", "mine", "modify", "more", "most", "much", "my", "myself",
      "near", "neither", "never", "no", "nobody", "none", "not", "nothing", "now",
      "of", "off", "on", "once", "one", "only", "onto", "other", "others", "ours", "ourselves", "out", "outside", "over",
      "positive", "problem", "provided",
      "quickly", "quietly", "quite", "quizzically",
      "rather", "really", "recklessly", "remorsefully", "run", "ruthlessly",
      "savagely", "see", "several", "she", "should", "since", "sloppily", "so", "some", "somebody", "someone", "something", "somewhere", "soon", "sooner", "soonest", "still", "stylishly",
      "tell", "terribly", "than", "that", "the", "theirs", "them", "themselves", "then", "there", "these", "they", "think", "this", "those", "though", "through", "till", "to", "today", "tomorrow", "too", "top", "toward",
      "unabashedly", "under", "underground", "underneath", "unevenly", "unless", "until", "up", "upon", "upstairs", "urgently", "us", "using",
      "very",
      "want", "we", "weekly", "well", "what", "whatever", "when", "whenever", "where", "wherever", "which", "whichever", "while", "who", "whoever", "whom", "whomever", "whose", "wishfully", "with", "within", "without", "working", "worriedly", "worse", "worst",
      "yesterday", "you", "your", "yours", "yourself", "yourselves"
    };

  }

}
