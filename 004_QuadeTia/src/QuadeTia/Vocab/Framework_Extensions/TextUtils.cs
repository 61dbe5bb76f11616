/*
 * Text helpers for display. One splits a PascalCase identifier into a readable phrase, and the
 * other capitalises a word, which CommonUtils relies on for spoken words and labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace QuadeTia.Vocab.Framework_Extensions
{
    public static class TextUtils
    {
        public static string ConvertPascalWordToSentence(string pascalWord)
        {
            if (pascalWord == null) return "";

            var stopWords = new string[] { "am", "is", "are", "were", "of", "the" };
            // A space is inserted before each run of capitals or digits, so 'WhatIsTheTime2'
            // becomes 'What Is The Time 2', and 'HTMLPage' stays one token.
            var textToSplit = Regex.Replace(pascalWord, @"([A-Z]+|[0-9]+)", @" $1").TrimStart();

            var tokens = textToSplit.Split(' ');
            var words = new List<string>();
            for (int i = 0; i < tokens.Length; i++)
            {
                // The first token keeps its case even when it is a stop word; later stop words are
                // lowercased, giving 'What is the Time 2'.
                if (i > 0 && stopWords.Contains(tokens[i], StringComparer.OrdinalIgnoreCase))
                    words.Add(tokens[i].ToLower());
                else
                    words.Add(tokens[i]);
            }
            return string.Join(" ", words);
        }

        /// <summary>
        /// Uppercases the first character and lowercases the rest, so 'hELLO' gives 'Hello'. Input
        /// must not be null, since Length is read first.
        /// </summary>
        public static string ToUpperWord(this string input)
        {
            switch (input.Length)
            {
                case 0:
                    input = "";
                    break;
                case 1:
                    input = input.ToUpper();
                    break;
                default:
                    var lower = input.ToLower();
                    var firstCharacter = input.Substring(0, 1);
                    var restOfWord = lower.Substring(1, lower.Length - 1);

                    input = firstCharacter.ToUpper() + restOfWord;
                    break;
            }

            return input;
        }
    }
}
