/*
 * Checks the helper routines without a database: the SSML builders in CommonUtils, part-of-speech
 * parsing, FileSize formatting, SafeObjectReader conversions and TextUtils. Each SSML result is
 * parsed with XDocument.Parse first, so a malformed document fails before any text is compared.
 * The escaping test then reads values back in the synthesis namespace through LINQ to XML, which
 * decodes entities before the comparison.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using QuadeTia.Vocab.Framework_Extensions;
using Xunit;

namespace QuadeTia.Vocab.Tests
{
    public class HelperTests
    {
        [Fact]
        public void SsmlIsWellFormedWithAbbreviationsSpokenAndTheWordEmphasised()
        {
            // "etc." is spoken as "et cetera" and the slash in "and/or" as " or ". A closing full
            // stop is added, and the whole sentence is wrapped in strong emphasis.
            var sentence = CommonUtils.SentenceToSSML("Bring fruit etc. and/or nuts");
            XDocument.Parse(sentence);
            Assert.Contains("<emphasis level=\"strong\">Bring fruit et cetera and or or nuts.</emphasis>", sentence);

            // The arguments are the word, its part of speech, the explanation, the example and a
            // number. A value of 2 shows up as a two-second break at the end of the document.
            var full = CommonUtils.GenerateSsml("abate", "adjective", "to lessen i.e. reduce", "Rains abate, winds abated etc.", 2);
            XDocument.Parse(full);
            // The word is spelled out letter by letter, with its first letter capitalised.
            Assert.Contains("(<say-as interpret-as=\"characters\" format=\"characters\">Abate</say-as>)", full);
            // The article follows the part of speech: "an" before adjective here, and "a" before
            // verb in the bare case below.
            Assert.Contains(" is an <emphasis level=\"strong\">adjective</emphasis>", full);
            Assert.Contains("to lessen that is reduce.</emphasis>", full);
            // Forms of the word, such as abated, are emphasised in the example as well as the word
            // itself.
            Assert.Contains("Rains <emphasis level=\"strong\">abate</emphasis>, winds <emphasis level=\"strong\">abated</emphasis> et cetera.</sentence>", full);
            Assert.EndsWith("<break time=\"2s\"/></speak>", full);

            // With an empty explanation and a null example, the paragraph holds a single element
            // and no "meaning" wording.
            var bare = CommonUtils.GenerateSsml("zeal", "verb", "", null, 0);
            XDocument.Parse(bare);
            Assert.Contains(" is a <emphasis", bare);
            Assert.DoesNotContain("meaning", bare);
            Assert.Single(XDocument.Parse(bare).Root.Element(XName.Get("paragraph", "http://www.w3.org/2001/10/synthesis")).Elements());
        }

        [Fact]
        public void SsmlEscapesAmpersandsAndAngleBracketsInTheText()
        {
            XNamespace ns = "http://www.w3.org/2001/10/synthesis";
            var sentence = XDocument.Parse(CommonUtils.SentenceToSSML("Salt & pepper <sic>"));
            // Value decodes entities, so equality with the raw & and <sic> shows that the text was
            // escaped and kept, not dropped.
            Assert.Equal("Salt & pepper <sic>.", sentence.Descendants(ns + "emphasis").Single().Value);

            var full = XDocument.Parse(CommonUtils.GenerateSsml("amp", "n & v", "an amplifier, i.e. a <box>", "Turn the amp & amps up", 0));
            var emphasised = full.Descendants(ns + "emphasis").Select(e => e.Value).ToList();
            Assert.Contains("n & v", emphasised);
            Assert.Contains("an amplifier, that is a <box>.", emphasised);
            // The example sentence's text starts with a space and gets a closing full stop.
            Assert.Equal(" Turn the amp & amps up.", full.Descendants(ns + "sentence").Last().Value);
            Assert.Equal(new[] { "amp", "amps" }, full.Descendants(ns + "sentence").Last().Elements(ns + "emphasis").Select(e => e.Value));
        }

        [Fact]
        public void PartsOfSpeechFileSizesReadersAndTextUtils()
        {
            // Surrounding spaces, a trailing full stop, brackets and letter case are ignored, and
            // each short form maps to the capitalised full name.
            Assert.Equal("Adjective", CommonUtils.RetrievePartsOfSpeechFromText(" adj. "));
            Assert.Equal("Noun", CommonUtils.RetrievePartsOfSpeechFromText("(n)"));
            Assert.Equal("Interjection", CommonUtils.RetrievePartsOfSpeechFromText("Int"));
            Assert.Equal("Gerund", CommonUtils.RetrievePartsOfSpeechFromText("gerund"));

            // Units step by 1024. The KB figure uses the #.## format of the current culture, so
            // the expected 1.5 is formatted the same way. 1048576 bytes still shows as 1024 KB;
            // 3145728 shows as 3 MB.
            Assert.Equal("500 B", new FileSize(500).ToString());
            Assert.Equal(1.5.ToString("#.##") + " KB", new FileSize(1536).ToString());
            Assert.Equal("1024 KB", new FileSize(1048576).ToString());
            Assert.Equal("3 MB", new FileSize(3145728).ToString());

            // True comes from "Yes", 1L or true. False comes from "No", from null and from the
            // integer 2.
            Assert.True(SafeObjectReader.GetBoolean("Yes") && SafeObjectReader.GetBoolean(1L) && SafeObjectReader.GetBoolean(true));
            Assert.False(SafeObjectReader.GetBoolean("No") || SafeObjectReader.GetBoolean(null) || SafeObjectReader.GetBoolean(2));
            // Null reads as 0 and text that does not parse reads as -1. The double 5000000000.0
            // converts to an Int64 beyond the Int32 range.
            Assert.Equal(new[] { 0, 42, -1 }, new[] { SafeObjectReader.GetInt32(null), SafeObjectReader.GetInt32("42"), SafeObjectReader.GetInt32("x") });
            Assert.Equal(new[] { 0L, 5000000000L, -1L }, new[] { SafeObjectReader.GetInt64(null), SafeObjectReader.GetInt64(5000000000.0), SafeObjectReader.GetInt64("x") });
            Assert.Equal(new[] { 0m, 2.5m, -0.1m }, new[] { SafeObjectReader.GetDecimal(null), SafeObjectReader.GetDecimal(2.5), SafeObjectReader.GetDecimal("x") });
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), SafeObjectReader.GetDateTime("2020-01-02 03:04:05"));
            // A string that does not parse as a date gives DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, SafeObjectReader.GetDateTime("not a date"));
            Assert.Equal("", SafeObjectReader.GetString(null));

            // In "HTMLPageIs2" the capitals HTMLPage stay together, "Is" becomes lower case and
            // the digit is split off.
            Assert.Equal("HTMLPage is 2", TextUtils.ConvertPascalWordToSentence("HTMLPageIs2"));
            Assert.Equal("Alphabetical Order", TextUtils.ConvertPascalWordToSentence("AlphabeticalOrder"));
            Assert.Equal("", TextUtils.ConvertPascalWordToSentence(null));
            // The first letter is raised and the rest lowered; the empty string stays empty.
            Assert.Equal(new[] { "Iphone", "A", "" }, new[] { "iPhone".ToUpperWord(), "a".ToUpperWord(), "".ToUpperWord() });
        }
    }
}
