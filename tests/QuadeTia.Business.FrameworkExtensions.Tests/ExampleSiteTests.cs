/*
 * Starts the example site under xsp4-host on a free loopback port, waits for it to answer, and
 * then drives it over HTTP. It checks a partial view rendered to a string, deleting a row by key,
 * and the HTML encoding of a posted greeting. The host process is killed at the end whatever the
 * outcome.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace QuadeTia.Business.FrameworkExtensions.Tests
{
    /// <summary>
    /// RenderViewToString needs ASP.NET hosting (view engines, Razor compilation): it runs in the example site
    /// (examples/SmartDialogControlsSite, the FrameworkExtensions controller), served on 127.0.0.1 for this test only.
    /// The same run checks the site's part 009 page (Home controller): delete by key, and the greeting.
    /// </summary>
    public class ExampleSiteTests
    {
        /// <summary>
        /// Resolved from the test assembly's folder by going up five levels, so the test depends on
        /// where its build output sits inside the repository.
        /// </summary>
        static readonly string Site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../examples/SmartDialogControlsSite"));

        /// <summary>
        /// Gives the body with a success status, or null with the error status when the server
        /// answered with one; a WebException without a response, such as a refused connection, is
        /// rethrown so the caller can retry.
        /// </summary>
        static string Get(string url, out HttpStatusCode status)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = 60000;
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    status = response.StatusCode;
                    return reader.ReadToEnd();
                }
            }
            catch (WebException e) when (e.Response != null)
            {
                status = ((HttpWebResponse)e.Response).StatusCode;
                return null;
            }
        }

        static string Post(string url, string form)
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadString(url, form);
            }
        }

        [Fact]
        public void TheRunningSiteRendersAPartialViewDeletesRowsByKeyAndEncodesTheGreeting()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the host
            // process can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var host = Process.Start(new ProcessStartInfo("mono", $"\"{Site}/bin/xsp4-host.exe\" --address 127.0.0.1 --port {port} --root \"{Site}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is redirected and drained so that the host never blocks writing to a
            // full pipe.
            host.OutputDataReceived += (s, e) => { };
            host.BeginOutputReadLine();
            try
            {
                string root = "http://127.0.0.1:" + port, text = null;
                HttpStatusCode status = 0;
                // status stays 0 until any HTTP answer arrives, so the loop keeps retrying every
                // 300 ms for at most 60 s while the host starts.
                for (var until = DateTime.Now.AddSeconds(60); status == 0 && DateTime.Now < until; )
                {
                    try { text = Get(root + "/FrameworkExtensions/Partial?word=muse", out status); }
                    catch (WebException) { Thread.Sleep(300); } // not listening yet
                }
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal("<div class=\"word\"><b>muse</b> (level 1, rendered to a string): </div>", text.Trim());

                string page = Get(root + "/FrameworkExtensions", out status);
                Assert.Contains("<div class=\"word\"><b>serendipity</b> (level 3, rendered to a string)", page);
                Assert.Contains("<h2>A partial view rendered to a string</h2>", page);

                // The delete link's arguments appear in the page with HTML-encoded apostrophes;
                // after posting the delete for id 2, its row (delete_beta) is gone while id 3
                // remains.
                Assert.Contains("/Home/Delete?id=2&#39;, &#39;delete_beta&#39;", Get(root + "/", out status));
                Post(root + "/Home/Delete?id=2", "");
                page = Get(root + "/", out status);
                Assert.DoesNotContain("delete_beta", page);
                Assert.Contains("/Home/Delete?id=3&#39;, &#39;delete_gamma&#39;", page);
                // The posted name already contains the text "&lt;i&gt;"; the expected reply
                // encodes it exactly once more, as "&amp;lt;i&amp;gt;", and the lone & becomes
                // &amp;.
                Assert.Contains("\"Hello, Tom &amp;lt;i&amp;gt; &amp; Jerry!\"", Post(root + "/Home/Greet", "name=" + Uri.EscapeDataString("Tom &lt;i&gt; & Jerry")));
            }
            finally
            {
                // Kept in finally so that a failed assertion does not leave the server running on
                // the port.
                host.Kill();
                host.WaitForExit(10000);
            }
        }
    }
}
