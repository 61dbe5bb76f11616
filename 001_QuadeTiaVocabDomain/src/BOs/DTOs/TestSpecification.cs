/*
 * Filter settings for choosing dictionary words, one shape for memorizer browsing and one for
 * generating exam questions; both share ordering, favourites, ignored and starting-letter filters.
 */
namespace QuadeTia.Vocab.Domain.BOs.DTOs
{
    public class MemorizerQuery
    {
          public OrderByOption OrderBy { get; set; }
          public bool LearnedOnly { get; set; }
          public bool NotLearnedOnly { get; set; }
          public bool FavouritesOnly { get; set; }
          public bool HideIgnored { get; set; }
          public bool FilterSpecificAlphabet { get; set; }
          public string TheFilteringSpecificAlphabet { get; set; }
          /// <summary>
          /// Only the memorizer query has this switch; the question query has just a LimitingWords
          /// count.
          /// </summary>
          public bool ShowUnlimitedWords { get; set; }
          public int LimitingWords { get; set; }
    }

    public class QuestionGenerationQuery
    {
          public OrderByOption OrderBy { get; set; }
          /// <summary>
          /// Only the question query carries this option; the memorizer query has LearnedOnly
          /// instead.
          /// </summary>
          public bool DontRepeatPreviousQuestions { get; set; }
          public bool NotLearnedOnly { get; set; }
          public bool FavouritesOnly { get; set; }
          public bool HideIgnored { get; set; }
          public bool FilterSpecificAlphabet { get; set; }
          public string TheFilteringSpecificAlphabet { get; set; }
          public int LimitingWords { get; set; }
    }

}
