/*
 * The eight English parts of speech, numbered from zero.
 */
namespace QuadeTia.Vocab.Domain.BOs
{
    public enum PartsOfSpeeches
    {
        Noun,
        Pronoun,
        Verb,
        Adverb,
        Adjective,
        Preposition,
        Conjunction,
        Interjection
    }
}
