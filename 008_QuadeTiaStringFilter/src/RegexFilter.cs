/*
 * Holds one serializable regular-expression filter setting: a pattern, whether to match or
 * replace, which part of a match to keep, and four option flags. ApplyFilter folds the flags into
 * one RegexOptions value through getCombinedRegexOptions, then runs either Regex.Match or
 * Regex.Replace on the subject. An exception from either call leaves the subject unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace QuadeTia.StringFilter
{
    [DataContract]
    public class RegexFilter
    {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Pattern { get; set; }

        public enum MatchOrReplaceValues
        {
            Match,
            Replace
        }

        [DataMember]
        public MatchOrReplaceValues MatchOrReplace { get; set; }

        public enum EntireOrGroupValues
        {
            Entire,
            Group
        }

        [DataMember]
        public EntireOrGroupValues EntireOrGroup { get; set; }

        /// <summary>
        /// Read only in Match mode with Group selected; a number past the pattern's last group
        /// gives an empty group, so the result is an empty string, not an error.
        /// </summary>
        [DataMember]
        public int CapturingGroupNumber { get; set; }

        [DataMember]
        public string ReplaceString { get; set; }

        // options

        [DataMember]
        public bool OptionIgnoreCase { get; set; }

        [DataMember]
        public bool OptionMultiLine { get; set; }

        [DataMember]
        public bool OptionSingleLine { get; set; }

        [DataMember]
        public bool OptionIgnorePatternWhiteSpace { get; set; }

        // helper function

        private RegexOptions getCombinedRegexOptions()
        {
            List<RegexOptions> regexOptionsList = new List<RegexOptions>();

            if (OptionIgnoreCase) regexOptionsList.Add(RegexOptions.IgnoreCase);
            if (OptionMultiLine) regexOptionsList.Add(RegexOptions.Multiline);
            if (OptionSingleLine) regexOptionsList.Add(RegexOptions.Singleline);
            if (OptionIgnorePatternWhiteSpace) regexOptionsList.Add(RegexOptions.IgnorePatternWhitespace);

            // With no flag set the result is RegexOptions.None; otherwise the flags are OR-ed,
            // e.g. IgnoreCase and Multiline give IgnoreCase | Multiline.
            if (regexOptionsList.Count == 0)
                return RegexOptions.None;
            if (regexOptionsList.Count == 1)
                return regexOptionsList[0];

            RegexOptions combinedOptions = regexOptionsList[0];

            for (int curOptionIndex = 1; curOptionIndex < regexOptionsList.Count; ++curOptionIndex)
                combinedOptions |= regexOptionsList[curOptionIndex];

            return combinedOptions;
        }

        public string ApplyFilter(string subject)
        {
            string result = subject;
            RegexOptions regexOptions = getCombinedRegexOptions();

            if (MatchOrReplace == MatchOrReplaceValues.Match)
            {
                if (EntireOrGroup == EntireOrGroupValues.Entire)
                {
                    // When nothing matches, Value is empty, so the result becomes an empty string;
                    // only an exception, such as from an invalid pattern, keeps the original
                    // subject.
                    try { result = Regex.Match(result, Pattern, regexOptions).Value; }
                    catch { }
                }
                else
                {
                    try { result = Regex.Match(result, Pattern, regexOptions).Groups[CapturingGroupNumber].Value; }
                    catch { }
                }
            }
            else
            {
                // Replaces every match; ReplaceString may refer to groups with substitutions such
                // as $1.
                try { result = Regex.Replace(result, Pattern, ReplaceString, regexOptions); }
                catch { }
            }

            return result;
        }

    }
}
