/*
 * Word ordering used by memorizer and question-generation queries: alphabetical or random.
 */
namespace QuadeTia.Vocab.Domain.BOs
{
    public enum OrderByOption
    {
        AlphabeticalOrder=0,
        Random=1
    }
}
