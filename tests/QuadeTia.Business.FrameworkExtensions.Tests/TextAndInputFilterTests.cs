using System;
using System.Globalization;
using System.Threading.Tasks;
using QuadeTia.Business.FrameworkExtensions.InputFilters;
using Xunit;

namespace QuadeTia.Business.FrameworkExtensions.Tests
{
    public class TextAndInputFilterTests
    {
        [Fact]
        public void TextHelpersHashObfuscateAndTurnTextIntoHtmlUrlsAndTitles()
        {
            // The MD5 of "abc" is written as uppercase hex.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", CommonUtils.MD5Encode("abc"));
            // Letters become numeric character references, while the space and the angle brackets
            // are left as they are.
            Assert.Equal("&#97; <&#98;>", CommonUtils.HtmlObfuscate("a <b>").ToHtmlString());
            // The URL becomes a link opening in a new window, with the comma kept outside it. <, >
            // and & are escaped, and CRLF becomes <br />.
            Assert.Equal("See <a target=\"_blank\" href=\"http://x.example/a\">http://x.example/a</a>, &lt;b&gt; &amp;<br />bye",
                TextUtils.TextToHtml("See http://x.example/a, <b> &\r\nbye").ToHtmlString());
            // "of" and "the" stay lowercase, and the digit becomes a word of its own.
            Assert.Equal("Name of the User 2", TextUtils.ConvertPascalWordToSentence("NameOfTheUser2"));
            // Each run of non-alphanumeric characters becomes one separator, so "!?" gives a
            // single "_".
            Assert.Equal("a_b_c", TextUtils.ExtractAlphaNumeric("a-b!?c", "_"));
            // Leading spaces and dashes and the trailing punctuation are dropped. Each inner run
            // of punctuation or spaces becomes one dash, so "World.Net" gives "World-Net".
            Assert.Equal("Hello-World-Net", TextUtils.PrepareSeoFriendlyUrlText("  --Hello, World.Net!! "));
            // The folder and the last extension are dropped, and _, - and . become spaces. Each
            // word is capitalised, so "NAME" becomes "Name".
            Assert.Equal("My File Name V2", TextUtils.GetTitleFromFileName("/tmp/my_file-NAME.v2.txt"));
        }

        [Fact]
        public void TextHelpersEdgeRules()
        {
            // a link ending a sentence keeps the full stop outside; a bare "\n" is a line break too
            Assert.Equal("<a target=\"_blank\" href=\"https://x.example\">https://x.example</a>.<br />",
                TextUtils.TextToHtml("https://x.example.\n").ToHtmlString());
            // Text of only whitespace comes back unchanged.
            Assert.Equal(" ", TextUtils.TextToHtml(" ").ToHtmlString());
            Assert.Equal("", TextUtils.ConvertPascalWordToSentence(null));
            Assert.Null(TextUtils.ExtractAlphaNumeric(null));
            // the first word of a sentence keeps its capital even when it is a small word
            Assert.Equal("The Cat is Here", TextUtils.ConvertPascalWordToSentence("TheCatIsHere"));
            // A 200-character input is cut to 127 characters.
            Assert.Equal(127, TextUtils.PrepareSeoFriendlyUrlText(new string('a', 200)).Length);
            Assert.Null(TextUtils.PrepareSeoFriendlyUrlText(null));
        }

        [Fact]
        public void ValidatorsAcceptAndReject()
        {
            // Plus signs in the local part and several domain levels are accepted.
            Assert.True(Validators.IsValidEmailAddress("john.doe+x@mail.example.com"));
            Assert.True(Validators.IsValidProductKey("ABC_123"));
            // The spaces around the version are allowed.
            Assert.True(Validators.IsValidProductVersionNumber(" 1.2.3 "));
            Assert.True(Validators.IsValidIntegerNumberWithin10Digits("1234567890"));

            // Consecutive dots, a domain without a dot and null are all rejected.
            foreach (var bad in new[] { "john..doe@x.com", "john@x", null })
                Assert.False(Validators.IsValidEmailAddress(bad), bad);
            // A dash is rejected where an underscore is accepted, and 51 characters is too long.
            Assert.False(Validators.IsValidProductKey("ABC-123"));
            Assert.False(Validators.IsValidProductKey(new string('k', 51)));
            Assert.False(Validators.IsValidProductKey(null));
            // A single number is not a version.
            Assert.False(Validators.IsValidProductVersionNumber("1"));
            Assert.False(Validators.IsValidProductVersionNumber(null));
            // 11 digits is one too many.
            Assert.False(Validators.IsValidIntegerNumberWithin10Digits("12345678901"));
            Assert.False(Validators.IsValidIntegerNumberWithin10Digits(null));
        }

        [Fact]
        public void EmailValidatorTakesTheWholeTextAndAnswersLongTextAtOnce()
        {
            // The address must be the whole text. One found inside other lines does not count.
            Assert.False(Validators.IsValidEmailAddress("Write to\njohn.doe@mail.example.com\nplease"));
            // A long dotted run with no @ must be answered within five seconds, so a pattern whose
            // time grows sharply with such input fails here.
            var check = Task.Run(() => Validators.IsValidEmailAddress("john.smith.jane.doe.mary.jones.fred.bloggs.anne.lee.tom.ray.sam.joe.kim"));
            Assert.True(check.Wait(5000));
            Assert.False(check.Result);
        }

        [Fact]
        public void SafeHtmlKeepsAllowedMarkupAndDropsTheRest()
        {
            // The expected output drops onclick, the script element and its contents, the
            // javascript: href (hidden by an entity and a leading space) and the data: image
            // source. The relative link is kept, and every kept link gets rel="nofollow" in place
            // of any given rel.
            string clean = SafeHtml.CleanBodyHtml(
                "<h1 onclick=\"x()\">Title</h1><p style=\"color:red;position:absolute\">Hi <a href=\"http://ok.example/\" rel=\"me\">ok</a></p>" +
                "<script>alert(1)</script><a href=\" java&#115;cript:alert(1)\" title=\"t\">js</a><img src=\"data:image/png;base64,AA\" alt=\"i\"><a href=\"/local?a=b:c\">rel</a>");
            Assert.Equal("<h1>Title</h1><p style=\"color:red;:absolute\">Hi <a href=\"http://ok.example/\" rel=\"nofollow\">ok</a></p>" +
                "<a title=\"t\" rel=\"nofollow\">js</a><img alt=\"i\"><a href=\"/local?a=b:c\" rel=\"nofollow\">rel</a>", clean);
            // Comments are removed and the text around them is joined.
            Assert.Equal("<p>ab</p>", SafeHtml.CleanBodyHtml("<p>a<!-- n -->b</p>"));
        }

        [Fact]
        public void SafeHtmlKeepsOrdinaryStylesAsTheyAre()
        {
            // These common style properties, quoted font names and relative url() values must pass
            // through unchanged.
            const string html = "<p style=\"margin-top:2px;padding-left:1em;text-align:left;font-family:'Times New Roman';background:url(/Img/A.png)\">x</p>";
            Assert.Equal(html, SafeHtml.CleanBodyHtml(html));
        }

        [Fact]
        public void SafeHtmlKeepsAllowedMarkupUnderATurkishCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
            try { Assert.Equal("<div title=\"t\"><i>hi</i></div>", SafeHtml.CleanBodyHtml("<div title=\"t\"><i>hi</i></div>")); }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void SafeHtmlTakesTheBodyOfAWholeDocument()
        {
            // Only the body's content is kept, and the iframe is dropped.
            Assert.Equal("<b>x</b>", SafeHtml.CleanBodyHtml("<html><head><title>t</title></head><body><b>x</b><iframe src=\"http://x.example\"></iframe></body></html>"));
            // An uppercase MAILTO scheme is accepted and left as written.
            Assert.Equal("<p>mailto <a href=\"MAILTO:a@b.example\" rel=\"nofollow\">m</a></p>", SafeHtml.CleanBodyHtml("<p>mailto <a href=\"MAILTO:a@b.example\">m</a></p>"));
        }
    }
}
