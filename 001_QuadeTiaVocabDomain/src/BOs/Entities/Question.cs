/*
 * One exam question: the word and correct answer are fixed at construction, while the candidate
 * answer has a public setter.
 */
namespace QuadeTia.Vocab.Domain.BOs.Entities
{
    public class Question
    {
        public Question(string word , string correctAnswer , string candidateAnswer)
        {
            Word = word;
            CorrectAnswer = correctAnswer;
            CandidatesAnswer = candidateAnswer;
        }
        public string Word { get; private set; }
        public string CorrectAnswer { get; private set; }
        public string CandidatesAnswer { get; set; }
    }
}
