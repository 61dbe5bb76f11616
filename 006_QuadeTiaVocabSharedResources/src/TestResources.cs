/*
 * Holds the fixed label for a question with no answer.
 */
namespace QuadeTia.Vocab.SharedResources
{
    public static class TestResources
    {
        public const string text_NotAnswered = "Not Answered";
    }


}
