/*
 * Checks that the resources controller serves embedded scripts, style sheets and images with
 * content types set by file extension. It also checks that the controller rewrites image urls
 * inside the jQuery UI theme style sheet so they point back at itself, throws for an extension
 * with no content type, and answers 404 for a resource that isn't embedded. Each test calls
 * Web.Html first, so a current request and the default route exist before the controller or the
 * setup helper runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using QuadeTia.SmartDialogControls.Infrastructure;
using QuadeTia.SmartDialogControls.Infrastructure.EmbeddingLogic;
using Xunit;

namespace QuadeTia.SmartDialogControls.Tests
{
    public class ResourceTests
    {
        /// <summary>What the resources controller answers for a URL the library generated.</summary>
        private static ActionResult Get(string url)
        {
            // The substring keeps the leading '?', which ParseQueryString drops, and the value
            // comes back URL-decoded, so "%2FEmbeddedResources%2F..." reaches the controller as
            // "/EmbeddedResources/...". A url without '?' makes IndexOf return -1 and Substring
            // throw.
            string resource = HttpUtility.ParseQueryString(url.Substring(url.IndexOf('?')))["resource"];
            return new ZI68343PRE3243Controller().Resources(resource);
        }

        private static string Text(ActionResult result)
        {
            // Disposing the reader also disposes the served stream; the cast assumes the result is
            // a FileStreamResult.
            using (var reader = new StreamReader(((FileStreamResult)result).FileStream)) return reader.ReadToEnd();
        }

        [Fact]
        public void ServesEachKindWithItsContentTypeAndRewritesTheThemeImageUrls()
        {
            Web.Html();
            var jQuery = (FileStreamResult)new ZI68343PRE3243Controller().Resources("/EmbeddedResources/Scripts/jquery-1.8.2.min.js");
            Assert.Equal("application/javascript", jQuery.ContentType);
            Assert.Contains("jQuery JavaScript Library v1.8.2", Text(jQuery));
            Assert.Equal("Image/png", ((FileStreamResult)Get(Images.Ok16.Url)).ContentType);
            Assert.Equal("Image/gif", ((FileStreamResult)Get(Images.Progress32.Url)).ContentType);

            var css = (FileStreamResult)new ZI68343PRE3243Controller().Resources("/EmbeddedResources/JQueryUI/redmond/jquery-ui-1.9.1.custom.min.css");
            Assert.Equal("text/css", css.ContentType);
            // Captures the contents of each url(...) that has no quotes, so quoted urls are not
            // checked; NotEmpty guards against the check passing on zero matches.
            string[] images = Regex.Matches(Text(css), @"url\(([^)""]*)\)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.NotEmpty(images);
            Assert.All(images, url =>
            {
                // Each captured url has become an encoded controller URL under redmond/images/,
                // and each of them must resolve to a served png.
                Assert.StartsWith("/ZI68343PRE3243/Resources?resource=%2FEmbeddedResources%2FJQueryUI%2Fredmond%2Fimages%2F", url);
                Assert.Equal("Image/png", ((FileStreamResult)Get(url)).ContentType);
            });
        }

        [Fact]
        public void EveryReferencedScriptStyleAndImageIsEmbedded()
        {
            Web.Html();
            string block = SmartControlSetup.RenderDependencyReference(true, true, true).ToString();
            // Attribute values are HTML-decoded because the query string's separators are written
            // escaped in markup; the image urls are read from every static property of Images,
            // each expected to hold an ImageInfo.
            var urls = Regex.Matches(block, "(?:src|href)=\"([^\"]+)\"").Cast<Match>().Select(m => HttpUtility.HtmlDecode(m.Groups[1].Value))
                            .Concat(typeof(Images).GetProperties().Select(p => ((ImageInfo)p.GetValue(null)).Url)).ToList();
            // Pins how many resources the rendered block plus Images reference, so adding or
            // removing one changes this number.
            Assert.Equal(17, urls.Count);
            Assert.All(urls, url => Assert.IsType<FileStreamResult>(Get(url)));
        }

        [Fact]
        public void RefusesAnUnknownExtensionAndAnswers404ForAMissingResource()
        {
            Web.Html();
            var controller = new ZI68343PRE3243Controller();
            // Assert.Throws requires exactly System.Exception, not a subclass.
            Assert.Equal("Mime type is not defined for .txt.", Assert.Throws<Exception>(() => controller.Resources("/EmbeddedResources/readme.txt")).Message);
            // The css extension is known but the base theme is not embedded, so the answer is a
            // 404 result rather than an exception.
            Assert.Equal(404, ((HttpStatusCodeResult)controller.Resources("/EmbeddedResources/JQueryUI/base/jquery-ui-1.9.1.custom.min.css")).StatusCode);
            Assert.Equal(404, ((HttpStatusCodeResult)controller.Resources("/EmbeddedResources/images/missing.png")).StatusCode);
        }
    }
}
