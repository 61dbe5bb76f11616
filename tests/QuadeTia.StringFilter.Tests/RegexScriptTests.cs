/*
 * Exercises RegexFilter and RegexScript, where a script is a list of filters applied one after
 * another to the previous filter's output. Each filter either keeps a match, whole or one
 * capturing group, or replaces every match. The tests cover an XML and file round trip that keeps
 * every setting, and check that each regex option flag reaches the regex. They also check that a
 * bad pattern or a null replacement leaves the text unchanged, and that unreadable, foreign or
 * DTD-bearing XML loads as null.
 */
using System;
using System.IO;
using QuadeTia.StringFilter;
using Xunit;
using static QuadeTia.StringFilter.RegexFilter;

namespace QuadeTia.StringFilter.Tests
{
    public class RegexScriptTests
    {
        /// <summary>
        /// A group of -1, the default, means the entire match; any group of 0 or more selects Group
        /// mode with that number, and Math.Max keeps CapturingGroupNumber at 0 for Entire.
        /// </summary>
        static RegexFilter Match(string pattern, int group = -1) => new RegexFilter
        {
            Pattern = pattern,
            EntireOrGroup = group < 0 ? EntireOrGroupValues.Entire : EntireOrGroupValues.Group,
            CapturingGroupNumber = Math.Max(group, 0)
        };

        /// <summary>
        /// Builds a replace filter; every other setting keeps its default.
        /// </summary>
        static RegexFilter Replace(string pattern, string with) => new RegexFilter
        { Pattern = pattern, MatchOrReplace = MatchOrReplaceValues.Replace, ReplaceString = with };

        [Fact]
        public void ScriptAppliesFiltersInOrderAndRoundTripsThroughXmlAndFile()
        {
            var group = Match("<body>(.*)</body>", 1);
            group.OptionIgnoreCase = group.OptionSingleLine = true;
            // Traced on html: group 1 with IgnoreCase and SingleLine yields "<p>Hello,\n
            // <b>big</b>   world</p>", tag removal gives "Hello,\n  big   world", whitespace
            // collapse gives "Hello, big world", and "\w+ \w+" cannot match "Hello," because of
            // the comma, so the first match is "big world".
            var script = new RegexScript { group, Replace("<[^>]+>", ""), Replace(@"\s+", " "), Match(@"\w+ \w+") };
            const string html = "<HTML><BODY><p>Hello,\n  <b>big</b>   world</p></BODY></HTML>";
            Assert.Equal("big world", script.ApplyFilter(html));

            string xml = script.ToXML();
            Assert.StartsWith("<?xml", xml);
            Assert.EndsWith("</ArrayOfRegexFilter>", xml);
            Assert.Equal("big world", RegexScript.LoadXML(xml).ApplyFilter(html));

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                script.ToFile(file);
                var loaded = RegexScript.Load(file);
                // Checks a replacement of a single space, the group number and both option flags
                // survive the file, not just the final output.
                Assert.Equal(4, loaded.Count);
                Assert.Equal(" ", loaded[2].ReplaceString);
                Assert.Equal(1, loaded[0].CapturingGroupNumber);
                Assert.True(loaded[0].OptionIgnoreCase && loaded[0].OptionSingleLine);
                Assert.Equal("big world", loaded.ApplyFilter(html));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void MatchAndReplaceRules()
        {
            // With no match the result is the empty string, not the input.
            Assert.Equal("", Match(@"\d+").ApplyFilter("no digits"));
            // Asking for group 3 of a two-group pattern also gives the empty string.
            Assert.Equal("", Match(@"(a)(b)", 3).ApplyFilter("ab"));
            // Group 0 in Group mode is the whole match.
            Assert.Equal("ab", Match(@"(a)(b)", 0).ApplyFilter("xaby"));
            Assert.Equal("b", Match(@"(a)(b)", 2).ApplyFilter("xaby"));
            // A bad pattern or a missing replacement leaves the text as it was.
            Assert.Equal("keep", Match("(").ApplyFilter("keep"));
            Assert.Equal("keep", Match("(", 1).ApplyFilter("keep"));
            Assert.Equal("keep", Replace("e", null).ApplyFilter("keep"));
            // "$$" is the .NET escape for a literal "$", so "ee" in "keep" is replaced by the text
            // "$1" instead of group 1.
            Assert.Equal("k$1p", Replace("(e)e", "$$1").ApplyFilter("keep"));
            // An empty script returns its input unchanged.
            Assert.Equal("same", new RegexScript().ApplyFilter("same"));
        }

        [Fact]
        public void EachOptionReachesTheRegex()
        {
            RegexFilter With(string pattern, Action<RegexFilter> set) { var m = Match(pattern); set(m); return m; }
            Assert.Equal("", Match("b").ApplyFilter("B"));
            Assert.Equal("B", With("b", m => m.OptionIgnoreCase = true).ApplyFilter("B"));
            // Without Multiline, ^ matches only at the start of the text, so "b" after the newline
            // is missed.
            Assert.Equal("", Match("^b").ApplyFilter("a\nb"));
            Assert.Equal("b", With("^b", m => m.OptionMultiLine = true).ApplyFilter("a\nb"));
            Assert.Equal("", Match("a.b").ApplyFilter("a\nb"));
            Assert.Equal("a\nb", With("a.b", m => m.OptionSingleLine = true).ApplyFilter("a\nb"));
            var all = Replace("^b.c", "X");
            all.OptionIgnoreCase = all.OptionMultiLine = all.OptionSingleLine = true;
            // Traced on "a\nB\nc": Multiline lets ^ match before "B", IgnoreCase lets "b" match
            // "B", and SingleLine lets "." match the newline, so "B\nc" becomes "X".
            Assert.Equal("a\nX", all.ApplyFilter("a\nB\nc"));

            var spaced = Match("a b");
            Assert.Equal("a b", spaced.ApplyFilter("ab a b"));
            spaced.OptionIgnorePatternWhiteSpace = true;
            // IgnorePatternWhitespace removes the space from the pattern, leaving "ab", which
            // matches first at the start.
            Assert.Equal("ab", spaced.ApplyFilter("ab a b"));
        }

        [Fact]
        public void BadInputGivesNull()
        {
            Assert.Null(RegexScript.LoadXML(null));
            Assert.Null(RegexScript.LoadXML(""));
            // Non-XML text gives null, like null or empty input, instead of throwing.
            Assert.Null(RegexScript.LoadXML("not xml"));
            // A root element with another name or namespace is rejected.
            Assert.Null(RegexScript.LoadXML("<Other xmlns=\"urn:x\"/>"));
            // A document type declaration is refused, so no entity is ever expanded.
            Assert.Null(RegexScript.LoadXML("<!DOCTYPE ArrayOfRegexFilter [<!ENTITY e \"x\">]>" +
                "<ArrayOfRegexFilter xmlns=\"http://schemas.datacontract.org/2004/07/QuadeTia.StringFilter\">" +
                "<RegexFilter><Pattern>&e;</Pattern></RegexFilter></ArrayOfRegexFilter>"));

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            // A file that doesn't exist loads as null; so does a file holding truncated XML.
            Assert.Null(RegexScript.Load(file));
            try
            {
                File.WriteAllText(file, "<ArrayOfRegexFilter");
                Assert.Null(RegexScript.Load(file));
            }
            finally { File.Delete(file); }
        }
    }
}
