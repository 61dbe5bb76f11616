/*
 * Builds SSML markup for a speech synthesiser from vocabulary entries, and reads the selected text
 * out of a hosted web browser. Both SSML builders pass free text through
 * ConvertWrittenSentenceToSpoken first, which expands abbreviations and adds a final period.
 * SecurityElement.Escape runs after that, so XML special characters are escaped only once the text
 * is in its spoken form. GenerateSsml also uses TextUtils.ToUpperWord to set the word's case
 * wherever it speaks or matches it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using mshtml;
using System.Windows.Forms;

namespace QuadeTia.Vocab.Framework_Extensions
{
    public static class CommonUtils
    {
        /// <summary>
        /// Keys match only whole space-separated tokens, case-sensitively and including the period,
        /// so 'etc.' expands but 'etc.,' or 'Etc.' stays as written.
        /// </summary>
        static readonly Dictionary<string, string> abbreviations
            = new Dictionary<string, string>()
        {
            {"esp.", "especially"},

            {"etc.", "et cetera"},
            {"i.e.", "that is"},
            
            {"i.a.", "among other things"},
            {"N.B.", "Note well"},
        };

        /// <summary>
        /// Wraps a single sentence, with abbreviations expanded and escaped for XML, in a strongly
        /// emphasised SSML document.
        /// </summary>
        public static string SentenceToSSML(string sentence)
        {
            StringBuilder result = new StringBuilder(@"<?xml version=""1.0"" encoding=""ISO-8859-1""?>");
            result.Append(@"<speak version=""1.0"" xmlns=""http://www.w3.org/2001/10/synthesis"" xml:lang=""en-US"">");
            result.Append(@"<paragraph>");
            result.Append(@"<sentence>");
            result.AppendFormat(@"<emphasis level=""strong"">{0}</emphasis>", SecurityElement.Escape(ConvertWrittenSentenceToSpoken(sentence)));
            result.Append(@"</sentence>");
            result.Append(@"</paragraph>");
            result.Append(@"</speak>");
            return result.ToString();
        }

        /// <summary>
        /// Normalises a part-of-speech label to a capitalised full name. Every non-word character
        /// is stripped and the rest is matched case-insensitively, so 'Adj.' becomes 'adj' and then
        /// 'Adjective'. An unrecognised label keeps its stripped text and is only recapitalised:
        /// 'noun.' gives 'Noun'.
        /// </summary>
        public static string RetrievePartsOfSpeechFromText(string text)
        {
            string partsOfSpeech = Regex.Replace(text, "[^\\w]+", "");

            switch (partsOfSpeech.ToLower())
            { 
                case "n":
                    partsOfSpeech = "noun";
                    break;
                case "pron":
                case "pr":
                    partsOfSpeech = "pronoun";
                    break;
                case "v":
                    partsOfSpeech = "verb";
                    break;
                case "adv":
                    partsOfSpeech = "adverb";
                    break;
                case "adj":
                    partsOfSpeech = "adjective";
                    break;
                case "prep":
                    partsOfSpeech = "preposition";
                    break;

                case "conj":
                    partsOfSpeech = "conjunction";
                    break;
                case "interj":
                case "int":
                    partsOfSpeech = "interjection";
                    break;
            }

            return TextUtils.ToUpperWord(partsOfSpeech);
        }

        /// <summary>
        /// Expands abbreviations token by token, turns each '/' into ' or ', and adds a period
        /// unless the text already ends with one. For example, 'esp. cats/dogs' gives 'especially
        /// cats or dogs.'.
        /// </summary>
        static string ConvertWrittenSentenceToSpoken(string sentence)
        {
            // Splitting on single spaces keeps empty tokens from double spaces, so the Join below
            // restores the original spacing.
            string[] words = sentence.Split(' ');

            string result = string.Join(" ", 
                words.Select(aWord => 
                    {
                        return (abbreviations.Keys.Contains(aWord)) ? abbreviations[aWord] : aWord;
                    }
                ).ToArray());

            result = result.Replace("/", " or ");

            if (!result.EndsWith(".")) result += "."; //So as to generate the correct intonation.

            return result;
        }

        /// <summary>
        /// Returns the trimmed text of the current selection in the browser's document. It returns
        /// an empty string when there is no browser, no document or no range text. Any exception
        /// from the COM casts or calls is shown in a message box and also yields an empty string.
        /// </summary>
        public static string GetSelectedTextInBrowser(WebBrowser browser)
        {
            try
            {
                if (browser != null && browser.Document != null)
                {
                    // DomDocument is cast through the mshtml interop declarations; a document
                    // object that does not implement IHTMLDocument2 throws into the catch.
                    IHTMLDocument2 doc = (IHTMLDocument2)browser.Document.DomDocument;
                    IHTMLSelectionObject selection = doc.selection;
                    IHTMLTxtRange range = (IHTMLTxtRange)selection.createRange();
                    if (range != null && range.text != null)
                    {
                        return range.text.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error copying the Browser Content!");
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds a spoken dictionary entry. The first sentence says the word slowly and then
        /// spells it, followed by 'is a/an' plus the part of speech and a meaning when given. An
        /// optional clue sentence and example sentence follow, then a closing pause. A null or
        /// empty part of speech, meaning or example is left out entirely.
        /// </summary>
        public static string GenerateSsml(string word, string partsOfSpeech, string meaning, string exampleSentence, int stopForSeconds)
        {
            StringBuilder result = new StringBuilder(@"<?xml version=""1.0"" encoding=""ISO-8859-1""?>");
            result.Append(@"<speak version=""1.0"" xmlns=""http://www.w3.org/2001/10/synthesis"" xml:lang=""en-US"">");
            result.Append(@"<paragraph>");

            result.Append(@"<sentence>");
            // The same escaped, recapitalised word fills both {0} slots: once slowed by 40% and
            // emphasised, once inside say-as characters so it is spelled out letter by letter.
            result.AppendFormat(@"<emphasis level=""strong""><prosody rate=""-40%"">{0}</prosody> </emphasis>" +
                                @"<break time=""500ms"" /> (<say-as interpret-as=""characters"" format=""characters"">{0}</say-as>)", SecurityElement.Escape(TextUtils.ToUpperWord(word)));
            result.Append(@"<break time=""500ms"" />");

            if (!string.IsNullOrEmpty(partsOfSpeech))
            {
                result.Append(" is ");
                string article = "a";
                // The article depends only on the first letter: 'adjective' gives 'an', 'noun'
                // gives 'a'. If the regex call throws, 'a' is kept.
                try { article = (Regex.IsMatch(partsOfSpeech, @"\A[aeiou]", RegexOptions.IgnoreCase)) ? "an" : "a"; } catch { }
                result.AppendFormat(@"{0} <emphasis level=""strong"">{1}</emphasis>", article, SecurityElement.Escape(partsOfSpeech));
            }

            // One generator, seeded from the current millisecond (0 to 999), supplies both random
            // phrase choices below.
            Random r = new Random(DateTime.Now.Millisecond);

            if (!string.IsNullOrEmpty(meaning))
            {
                string[] meaningTransitions = { "that means", "meaning" };
                // Next's upper bound is exclusive, so index is 0 or 1 and either phrase can be
                // picked.
                int index = r.Next(0, meaningTransitions.Length);

                result.AppendFormat(@" {0} <emphasis level=""strong"">{1}</emphasis>", meaningTransitions[index], SecurityElement.Escape(ConvertWrittenSentenceToSpoken(meaning)));
            }

            result.Append(@"</sentence>");

            if (!string.IsNullOrEmpty(exampleSentence))
            {
                // Two of the six phrases embed the escaped word, slowed and emphasised as in the
                // first sentence.
                string[] beforeCluePhrases = 
                { 
                    "The following sentence illustrates its usage:",
                    "For example:",
                    "Listen to its usage in this sentence:",
                    string.Format(@"Note how <emphasis level=""strong""><prosody rate=""-40%"">{0}</prosody></emphasis> is used in this sentence:", SecurityElement.Escape(TextUtils.ToUpperWord(word))),
                    "The following sentence illustrates this concept:",
                    string.Format(@"Listen to <emphasis level=""strong""><prosody rate=""-40%"">{0}</prosody></emphasis> used in this sentence:", SecurityElement.Escape(TextUtils.ToUpperWord(word)))
                    
                };

                int index = r.Next(0, beforeCluePhrases.Length);

                result.Append(@"<sentence>"); 
                result.AppendFormat(@" {0}", beforeCluePhrases[index]);
                result.Append(@"</sentence>");

                result.Append(@"<sentence>");

                // The example is expanded and escaped before emphasis is inserted, so the emphasis
                // tags added next are not themselves escaped.
                string emphasisedExampleSentence = SecurityElement.Escape(ConvertWrittenSentenceToSpoken(exampleSentence));

                // The pattern is the word plus any trailing letters, matched anywhere. With 'run',
                // it wraps 'Running' and 'runs', and also the 'run' inside 'rerun'.
                try
                {
                    // Emphasises the word and its forms in the expanded, XML-escaped text, never
                    // right after an '&' so an entity stays whole. The word is not regex-escaped,
                    // so a word with pattern characters can throw, and the catch then keeps the
                    // expanded text.
                    emphasisedExampleSentence = Regex.Replace(emphasisedExampleSentence, string.Format("(?<!&)({0}[a-z]*)", SecurityElement.Escape(TextUtils.ToUpperWord(word))), @"<emphasis level=""strong"">$1</emphasis>", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                }
                catch { }
                
                result.AppendFormat(@" {0}", emphasisedExampleSentence);
                result.Append(@"</sentence>");
            }

            result.Append(@"</paragraph>");
            // The pause comes after the paragraph but inside speak, so it follows all spoken
            // content. stopForSeconds is written as given: 3 gives time="3s".
            result.AppendFormat(@"<break time=""{0}s""/>", stopForSeconds);
            result.Append(@"</speak>");
            return result.ToString();
        }
    }
}
