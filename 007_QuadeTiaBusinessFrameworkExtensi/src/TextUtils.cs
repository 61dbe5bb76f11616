using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;

namespace QuadeTia.Business.FrameworkExtensions
{
    public static class TextUtils
    {

        /// <summary>
        /// Example if you have a string of "MyName" it will turn into "My Name"
        /// You could then perfrom your title case on it to turn it into "My Name" (space between the two words)
        /// </summary>
        /// <param name="pascalWord"> Something that semantincaly joins two words by capitalizing the first letter of
        /// each word</param>
        /// <returns></returns>
        public static string ConvertPascalWordToSentence(string pascalWord)
        {
            // Null gives an empty string.
            if (pascalWord == null) return "";
            //words to not not do title case on

            var wordsToNotCapitalize = new[] { "am", "is", "are", "were", "of", "the" };

            // Each run of capitals or digits starts a word. "Item2Name" becomes "Item 2 Name", and
            // "MyURLValue" becomes "My URLValue".
            var sentence = Regex.Replace(pascalWord, "([A-Z]+|[0-9]+)", " $1");
            // Drops the space added before a leading capital.
            sentence = sentence.TrimStart();

            var parts = sentence.Split(' ');
            var allParts = new List<string>();
            for (var i = 0; i < parts.Length; i++)
            {
                // The first word keeps its case. Listed words are lowered after it, so
                // "NameOfTheThing" becomes "Name of the Thing".
                if (i > 0 && wordsToNotCapitalize.Contains(parts[i], StringComparer.OrdinalIgnoreCase))
                    allParts.Add(parts[i].ToLower());
                else
                    allParts.Add(parts[i]);
            }

            return String.Join(" ", allParts);

        }

        public static MvcHtmlString TextToHtml(string text)
        {
            // Null or whitespace text is returned as is, without encoding.
            if (string.IsNullOrWhiteSpace(text))
                return new MvcHtmlString(text);

            var htmlText = text;
            //encode specific but widely used html chracters
            htmlText = htmlText.Replace("&", "&amp;" );
            htmlText = htmlText.Replace("<", "&lt;");
            htmlText = htmlText.Replace(">", "&gt;");

            try
            {
                // The class contains the range '+' to '=', which covers comma, period and
                // semicolon. A URL ending a sentence therefore captures the punctuation, and the
                // handler moves one trailing comma or period outside the link. If linking fails,
                // the encoded text is kept without links.
                var linkParser = new Regex(@"((https?|ftp|gopher|telnet|file|notes|mailto|ms-help):(//)[\w\d:#@%/;$()~_?+-=\\\.&]*)",
                                             RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.Multiline);
                htmlText = linkParser.Replace(htmlText, match =>
                {
                    var link = match.Value;
                    if (link.EndsWith(","))
                    {
                        link = link.Remove(link.Length - 1);
                        link = String.Format("<a target=\"_blank\" href=\"{0}\">{0}</a>,", link);

                    } else if (link.EndsWith("."))
                    {
                        link = link.Remove(link.Length - 1);
                        link = String.Format("<a target=\"_blank\" href=\"{0}\">{0}</a>.", link);
                    } else
                        link = String.Format("<a target=\"_blank\" href=\"{0}\">{0}</a>", link);

                    return link;
                });
            }
            catch
            {
            }

            //line breaks
            htmlText = htmlText.Replace("\r\n", "<br />");
            htmlText = htmlText.Replace("\n", "<br />");

            return new MvcHtmlString(htmlText);
        }

        public static string ExtractAlphaNumeric(string rawString, string invalidCharacterReplaceString = " " )
        {

            string returnString  = null;
            try
            {
                // \w keeps letters, digits and underscore. Each run of other characters becomes
                // one replacement. Null input throws inside the try, so null is returned.
                returnString = Regex.Replace(rawString,@"[^\w]+",
                                                    invalidCharacterReplaceString,
                                                    RegexOptions.Multiline);
            }
            catch
            {
            }
            return returnString;

        }

        public static string PrepareSeoFriendlyUrlText(string urlText)
        {

            try
            {

                //urltext cannot be longer that 127 characters
                if (urlText.Length > 127)
                    urlText = urlText.Substring(0, 127);
                // remove trailing and leading whitespaces
                urlText = urlText.Trim();

                // remove opening non-alphanumeric characters
                urlText = Regex.Replace(urlText, @"\A[^\w]*", "", RegexOptions.Multiline);
                // remove trailin non-alphanumeric characters
                urlText =Regex.Replace(urlText, @"[^\w]*$", "", RegexOptions.Multiline);
                // replace period with dash
                urlText = urlText.Replace(".", "-");

                //remove punctuation (except for underscore, period and dash) - it will be replaced by a dash
                urlText = Regex.Replace(urlText, @"[^-\w_ ]", "-",
                                                    RegexOptions.Compiled | RegexOptions.Multiline);
                // replace multiple consecutive whitespaces with a dash 
                urlText = Regex.Replace(urlText, @"[-_ ]+", "-", RegexOptions.Compiled | RegexOptions.Multiline);
                
                
            }
            catch
            {
            }
            return  urlText;
        }

        public static string GetTitleFromFileName(string fileNameOrPath)
        {
            var fileName = System.IO.Path.GetFileNameWithoutExtension(fileNameOrPath);
            return GetRpresentableSentence(fileName);
        }

        public static string  GetRpresentableSentence(string rawText)
        {
            var cleanedText = rawText;
            try
            {
                // Each non-word character and underscore becomes its own space, so runs are not
                // collapsed: "my_file-name" becomes "My File Name".
                cleanedText =
                    Regex.Replace(rawText, @"([^\w]|_)", " ", RegexOptions.Multiline);
                
            }
            catch 
            {
            }
            return new string(charsToTitleCase(cleanedText).ToArray());

        }


        /// <summary>
        /// Upper-cases the first character and any character after a space, and lower-cases the
        /// rest, so "URL" becomes "Url".
        /// </summary>
        static IEnumerable<char> charsToTitleCase(string s)
        {
            bool newWord = true;
            foreach (char c in s)
            {
                if (newWord) yield return Char.ToUpper(c);
                else yield return Char.ToLower(c);
                if (c == ' ') newWord = true;
                else newWord = false;
            }
        }
    }
}
