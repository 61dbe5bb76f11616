/*
 * One dictionary entry: the word with its part of speech, explanation and example, plus flags
 * matching the LearnedOnly, FavouritesOnly and HideIgnored query options.
 */
namespace QuadeTia.Vocab.Domain.BOs.Entities
{
   public class DictionaryWord
    {
        /// <summary>
        /// English word
        /// </summary>
        public string Word { get; set; }
        public string PartsOfSpeech { get; set; }
        public string Explanation { get; set; }
        public string ExampleSentence { get; set; }
        public bool IsLearned { get; set; }
        public bool IsFavourite { get; set; }
        public bool IsIgnored { get; set; }
    }
}
