/*
 * Builds strings of the requested length from the 52 ASCII letters, using one Random shared by all
 * callers.
 */
using System;
using System.Text;

namespace QuadeTia.SmartDialogControls.Infrastructure
{
    /// <summary>
    /// Random letters, used as element ids in the rendered markup.
    /// </summary>
    public static class RandomWord
    {
        private const string Letters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private static readonly Random Generator = new Random();

        public static string Generate(int length)
        {
            var word = new StringBuilder(length);
            // Random is not thread-safe, so concurrent callers take turns here.
            lock (Generator)
            {
                for (int i = 0; i < length; i++)
                    word.Append(Letters[Generator.Next(Letters.Length)]);
            }
            return word.ToString();
        }
    }
}
