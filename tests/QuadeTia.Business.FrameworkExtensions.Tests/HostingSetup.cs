using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace QuadeTia.Business.FrameworkExtensions.Tests
{
    /// <summary>
    /// What ASP.NET hosting gives a request: the application's virtual path ("/shop") and
    /// folder (the test output folder). UrlUtils works out the application root once per process
    /// from the first request it sees, and the web resource URLs are built from it, so that
    /// happens here, before any test that needs it runs (Init, or any use of this class).
    /// </summary>
    internal static class HostingSetup
    {
        internal const string AppPath = "/shop";
        static readonly string AppFolder = AppDomain.CurrentDomain.BaseDirectory;

        static HostingSetup()
        {
            AppDomain.CurrentDomain.SetData(".appVPath", AppPath);
            AppDomain.CurrentDomain.SetData(".appPath", AppFolder);
            HttpContext.Current = NewContext("Home/Index");
            string root = UrlUtils.ApplicationRootRelativeUrl;
            HttpContext.Current = null;
        }

        internal static void Init() { }

        /// <summary>A request for http://127.0.0.1/shop/{page}?{query} (https when secure).</summary>
        internal static HttpContext NewContext(string page, string query = "", bool secure = false)
        {
            return new HttpContext(new Request(page, query, secure));
        }

        class Request : SimpleWorkerRequest
        {
            readonly bool _secure;

            public Request(string page, string query, bool secure) : base(AppPath, AppFolder, page, query, new StringWriter())
            {
                _secure = secure;
            }

            public override bool IsSecure() { return _secure; }

            public override int GetLocalPort() { return _secure ? 443 : 80; }

            public override string MapPath(string virtualPath)
            {
                return Path.Combine(AppFolder, virtualPath.Substring(Math.Min(AppPath.Length, virtualPath.Length)).TrimStart('/'));
            }
        }
    }
}
