/*
 * Serves files embedded in the assembly through MVC. Resources turns the requested path into a
 * manifest resource name and picks a MIME type from the extension. It returns the stream, or 404
 * when no resource has that name. The jQuery UI theme CSS is read in full first, and its url(...)
 * references are rewritten to point back at this same action, so the theme images are served from
 * the assembly too.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Mvc;

namespace QuadeTia.SmartDialogControls.Infrastructure.EmbeddingLogic
{
    public class ZI68343PRE3243Controller : Controller
    {
        /// <summary>
        /// Maps a path to an embedded resource name. For example, "/Scripts/a.js" becomes
        /// "QuadeTia.SmartDialogControls.Scripts.a.js". Without a leading slash, a dot is inserted
        /// before the path.
        /// </summary>
        public ActionResult Resources(string resource)
        {
            string resourceName = string.Format("{0}{1}{2}",
                Constants.NameSpaceIdentifierForEmbeddedResource,
                (resource.StartsWith("/") ? string.Empty : "."), resource.Replace("/", "."));

            // The content type is computed before the resource lookup. A path with an unlisted
            // extension therefore throws rather than returning 404.
            string contentType = getContentType(resource);

            Stream stream = typeof(ZI68343PRE3243Controller).Assembly.GetManifestResourceStream(resourceName);
            if (stream == null) return new HttpStatusCodeResult(404);
            stream = alterContentOfEmbeddedResource(resource, stream);
            return File(stream, contentType);
        }

        private static Stream alterContentOfEmbeddedResource(string resource, Stream stream)
        {
            // Only the jQuery UI theme CSS is altered. Any other resource stream is returned as it
            // was.
            if (!resource.EndsWith(ResourceMaping.jqueryUiCss)) return stream;

            //replace the image references with an absolute URL
            StreamReader reader = new StreamReader(stream);
            string css = reader.ReadToEnd();
            if (resource.EndsWith(ResourceMaping.jqueryUiCss, StringComparison.InvariantCultureIgnoreCase))
            {
                string cssFolderPath = Path.GetDirectoryName(resource);
                if (cssFolderPath != null)
                {
                    // Matches url(...) with an optional matching quote and a body with no colon or
                    // closing parenthesis, so absolute and data: URLs are left alone. For
                    // url("images/x.png"), group 2 is images/x.png.
                    var imgPatt = new Regex(@"url\s*\(\s*([""']?)([^:)]+)\1\s*\)", RegexOptions.IgnoreCase);
                    MatchCollection matches = imgPatt.Matches(css);
                    for (int i = 0; i < matches.Count; i++)
                    {
                        var origImgRef = matches[i].Groups[2].Value;
                        // The relative path is appended to the theme folder, so images/x.png
                        // becomes /EmbeddedResources/JQueryUI/redmond/images/x.png before being
                        // turned into an action URL.
                        string newImgRef = Utils.GetRelativeUrl(
                            ResourceMaping.ResourceActionName, ResourceMaping.ResourceControllerName,
                            new
                            {
                                resource = ResourceMaping.JQueryUIThemeFolderRelativePath + origImgRef
                            });
                        string newUrlReference = string.Format("url({0})", newImgRef);
                        // Replace swaps every occurrence of the matched text at once. A later
                        // identical match then finds nothing left to replace.
                        css = css.Replace(matches[i].Groups[0].Value, newUrlReference);
                    }
                }

            }

            byte[] data = Encoding.ASCII.GetBytes(css);
            if (stream != null)
            {
                stream.Close();
                stream.Dispose();
            }

            // The resource stream has been closed by this point, so the rewritten text is returned
            // in a new stream.
            stream = new MemoryStream(data);
            return stream;
        }

        private static string getContentType(string url)
        {
            // The query string is cut off before the extension is read, so a.css?v=1 is treated as
            // .css.
            if (url.Contains("?")) url = url.Split('?').First();
            string extension = Path.GetExtension(url);
            switch (extension)
            {
                case ".js": { return "application/javascript"; }
                case ".css": { return "text/css"; }
                case ".gif": { return "Image/gif"; }
                case ".jpg": { return "Image/jpeg"; }
                case ".png": { return "Image/png"; }
                case ".html":
                case ".htm":
                case ".aspx": 
                case ".ashx": { return "text/html"; }
            }
            throw new Exception(string.Format("Mime type is not defined for {0}.", Path.GetExtension(url)));
        }
    }
}
