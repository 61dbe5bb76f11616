/*
 * Serves files embedded in this assembly over HTTP and defines the URL prefix that other classes
 * use to reach them. A request's resource path is turned into a manifest resource name, and the
 * stream is returned with a content type chosen from the extension. CSS files are first rewritten
 * so that their url(...) references point back at the same action. ResourceMaping holds the
 * controller name, the resource namespace prefix and the composed image folder URL that Icons and
 * Images build on.
 */
namespace QuadeTia.Business.FrameworkExtensions.WebResourceManager
{

    using System.IO;
    using System.Text.RegularExpressions;
    using System.Web.Mvc;

    public class Z4AABLATCHAL2Controller : Controller
    {

        public ActionResult Resources(string resource)
        {
            // Example: '/WebResources/css/site.css' starts with '/', so no dot is inserted and
            // every slash becomes a dot, giving
            // 'QuadeTia.Business.FrameworkExtensions.WebResources.css.site.css'. Without a leading
            // slash, a dot is added. resource must be non-null.
            var resourceKey = string.Format("{0}{1}{2}", ResourceMaping.NameSpaceIdentifierForEmbeddedResource, resource.StartsWith("/") ? string.Empty : ".", resource.Replace("/", "."));

            var contentType = GetContentType(resource);
            var resourceStream = typeof(ResourceMaping).Assembly.GetManifestResourceStream(resourceKey);
            if (resource.EndsWith(".css"))
            {
                if (resourceStream != null)
                {
                    var streamReader = new StreamReader(resourceStream);

                    /*Add the module relative url to every url inside the CSS. This is done to preserver the URLs of the  
                     * images referred/used inside the the style sheet.
                     ***/
                    string dirPath = Path.GetDirectoryName(resource);
                    if (dirPath != null)
                    {
                        var path = dirPath.Replace("\\", "/");
                        var content = streamReader.ReadToEnd();
                        // Group 1 is an optional quote that must also close the URL, and group 2
                        // is the URL itself. ':' is excluded, so absolute and data: URLs are left
                        // untouched.
                        var fileExp = new Regex("url\\s*\\(\\s*([\"']?)([^:)]+)\\1\\s*\\)",
                            RegexOptions.IgnoreCase);

                        var fileMatches = fileExp.Matches(content);
                        string value;
                        string delimiter;
                        string newUrl;
                        if (fileMatches.Count > 0)
                        {
                            // content.Replace swaps every identical url(...) at once, so a later
                            // match with the same text finds nothing left. For example, in
                            // '/WebResources/css/site.css', url('../img/a.png') becomes
                            // url('/Z4AABLATCHAL2/Resources?resource=/WebResources/css/../img/a.png').
                            foreach (Match match in fileMatches)
                            {
                                // Get The url from match
                                value = match.Groups[2].Value;

                                // Get the delimiter whether ' or ""
                                delimiter = match.Groups[1].Value;

                                // Set The url with new controller and module

                                newUrl =
                                    string.Format("url({0}{1}{0})", delimiter, string.Format("/{2}/Resources?resource={0}/{1}", path, value, ResourceMaping.ResourceProvidingController));

                                // Replace the content;
                                content = content.Replace(match.Groups[0].Value, newUrl);
                            }
                        }
                        // The rewritten text replaces the original stream as UTF-8 bytes in a
                        // MemoryStream, so the response carries the modified CSS.
                        var b = System.Text.Encoding.UTF8.GetBytes(content);
                        resourceStream.Close();
                        resourceStream.Dispose();
                        resourceStream = new MemoryStream(b);
                    }
                
                }
            }

            // An unknown resource key gives a 404. A CSS file whose directory cannot be derived is
            // returned unmodified.
            if (resourceStream == null)
                return new HttpStatusCodeResult(404);
            return this.File(resourceStream, contentType);
        }


        /// <summary>
        /// Extensions are matched case-sensitively. Anything else, including upper-case forms such
        /// as '.PNG', goes to CommonUtils.GetMimeFromExtension without its dot.
        /// </summary>
        private static string GetContentType(string url)
        {
            var extension = Path.GetExtension(url);
            if (extension != null)
                switch (extension)
                {
                    case ".js":
                        return "application/javascript";
                    case ".css":
                        return "text/css";
                    case ".gif":
                        return "Image/gif";
                    case ".jpg":
                        return "Image/jpeg";
                    case ".png":
                        return "Image/png";

                }
            return CommonUtils.GetMimeFromExtension((extension ?? string.Empty).TrimStart('.'));
        }
    
    }

    internal class ResourceMaping {

        internal const string ResourceProvidingController = "Z4AABLATCHAL2";

        internal const string NameSpaceIdentifierForEmbeddedResource = "QuadeTia.Business.FrameworkExtensions";

        const string moduleRelativeUrl = "/" + ResourceProvidingController + "/Resources?resource=";

        /// <summary>
        /// Computed once, at type initialization, from UrlUtils.ApplicationRootRelativeUrl, so the
        /// prefix stays fixed for the life of the process.
        /// </summary>
        internal readonly static string imageFolder = UrlUtils.ApplicationRootRelativeUrl + moduleRelativeUrl + "/WebResources/images/";
    }
}
