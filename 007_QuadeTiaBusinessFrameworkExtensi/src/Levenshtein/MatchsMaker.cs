using System;

namespace QuadeTia.SearchEngine.Levenshtein
{
    /// <summary>
    /// Levenshtein similarity of two texts: 100 when they are the same, 0 when every character
    /// has to be changed (edit distance equal to the longer text's length).
    /// </summary>
    public class MatchsMaker
    {
        public MatchsMaker(string firstText, string secondText)
        {
            string first = firstText ?? string.Empty;
            string second = secondText ?? string.Empty;
            int longest = Math.Max(first.Length, second.Length);
            Score = longest == 0 ? 100 : (1 - (float)GetDistance(first, second) / longest) * 100;
        }

        public float Score { get; private set; }

        private static int GetDistance(string first, string second)
        {
            // Two rows of the edit-distance table: previous[j] is the distance between the first
            // i-1 characters of first and the first j characters of second.
            int[] previous = new int[second.Length + 1];
            int[] current = new int[second.Length + 1];
            for (int j = 0; j <= second.Length; j++) previous[j] = j;

            for (int i = 1; i <= first.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= second.Length; j++)
                {
                    int cost = first[i - 1] == second[j - 1] ? 0 : 1;
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }
                int[] swap = previous;
                previous = current;
                current = swap;
            }
            return previous[second.Length];
        }
    }
}
