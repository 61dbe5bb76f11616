// Stand-in for Debian's xsp4 (mono-xsp4 4.2): on Mono 6.8 xsp4 stops at start-up with a TypeLoadException, because
// its server class needs Mono.Security.Protocol.Tls, which Mono 6.8's Mono.Security no longer has. This host takes
// xsp4's --address, --port and --root options and serves that folder as an ASP.NET application at "/" with Mono's
// ASP.NET runtime (System.Web.Hosting), taking the requests from an HttpListener.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Xsp4Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var options = new Dictionary<string, string> { { "--address", "0.0.0.0" }, { "--port", "8080" }, { "--root", "." } };
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                // Any option other than --address, --port or --root ends the run with this usage
                // line and exit code 1, whereas xsp4 itself also accepts options such as
                // --applications and --nonstop.
                if (!options.ContainsKey(args[i])) { Console.Error.WriteLine("usage: xsp4-host [--address IP] [--port N] [--root DIR]"); return 1; }
                options[args[i]] = args[i + 1];
            }
            string root = Path.GetFullPath(options["--root"]);
            string address = options["--address"] == "0.0.0.0" ? "*" : options["--address"];
            Console.WriteLine("Listening on address: {0}\nListening on port: {1}\nRoot directory: {2}", options["--address"], options["--port"], root);
            // Unlike xsp4, which stops when Return is pressed unless it is given --nonstop, this
            // host never reads the console and serves until its process is killed.
            while (true)
            {
                ApplicationRequestHost host;
                try
                {
                    host = (ApplicationRequestHost)ApplicationHost.CreateApplicationHost(typeof(ApplicationRequestHost), "/", root);
                }
                catch (FileNotFoundException) // bin/ is being rebuilt
                {
                    Thread.Sleep(1000);
                    continue;
                }
                host.Listen("http://" + address + ":" + options["--port"] + "/");
                // ASP.NET unloads the application's domain when its files change (a rebuild, web.config);
                // like xsp4, serve on from a new one.
                try
                {
                    while (true)
                    {
                        Thread.Sleep(1000);
                        host.Ping();
                    }
                }
                catch (AppDomainUnloadedException) { }
                catch (System.Runtime.Remoting.RemotingException) { }
            }
        }
    }

    /// <summary>Lives in the application's domain: takes the requests and hands each to the ASP.NET runtime.</summary>
    public class ApplicationRequestHost : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Ping()
        {
        }

        public void Listen(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => listener.Close();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context)));
                    }
                }
                catch (HttpListenerException) { } // closed as the domain unloads
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }
    }

    /// <summary>One HttpListener request and its response, as the ASP.NET runtime sees them.</summary>
    public class ListenerWorkerRequest : HttpWorkerRequest
    {
        private readonly HttpListenerContext context;
        private readonly byte[] body;

        public ListenerWorkerRequest(HttpListenerContext context)
        {
            this.context = context;
            using (var buffer = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
        }

        private HttpListenerRequest Request { get { return context.Request; } }
        private HttpListenerResponse Response { get { return context.Response; } }

        public override string GetUriPath() { return Request.Url.AbsolutePath; }
        public override string GetFilePath() { return Request.Url.AbsolutePath; }
        public override string GetPathInfo() { return string.Empty; }
        public override string GetQueryString() { return Request.Url.Query.TrimStart('?'); }
        public override string GetRawUrl() { return Request.RawUrl; }
        public override string GetHttpVerbName() { return Request.HttpMethod; }
        public override string GetHttpVersion() { return "HTTP/" + Request.ProtocolVersion; }
        public override string GetRemoteAddress() { return Request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return Request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return Request.LocalEndPoint.Port; }
        public override string GetServerName() { return Request.Url.Host; }
        public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }
        public override string GetFilePathTranslated() { return MapPath(GetFilePath()); }

        public override string MapPath(string virtualPath)
        {
            return Path.Combine(HttpRuntime.AppDomainAppPath, (virtualPath ?? string.Empty).TrimStart('/'));
        }

        public override string GetKnownRequestHeader(int index)
        {
            return Request.Headers[GetKnownRequestHeaderName(index)];
        }

        public override string GetUnknownRequestHeader(string name)
        {
            return Request.Headers[name];
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            var headers = new List<string[]>();
            foreach (string name in Request.Headers.AllKeys)
            {
                if (GetKnownRequestHeaderIndex(name) < 0) headers.Add(new[] { name, Request.Headers[name] });
            }
            return headers.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            Response.StatusCode = statusCode;
            Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase)) Response.ContentLength64 = long.Parse(value);
            else if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase)) Response.ContentType = value;
            else if (string.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase)) Response.SendChunked = true;
            else Response.AddHeader(name, value);
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            Response.OutputStream.Write(data, 0, length);
        }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var file = File.OpenRead(filename)) SendResponseFromStream(file, offset, length);
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            throw new NotSupportedException("Files are sent by name.");
        }

        private void SendResponseFromStream(Stream stream, long offset, long length)
        {
            stream.Seek(offset, SeekOrigin.Begin);
            var buffer = new byte[64 * 1024];
            for (int read; length > 0 && (read = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, length))) > 0; length -= read)
            {
                Response.OutputStream.Write(buffer, 0, read);
            }
        }

        public override void FlushResponse(bool finalFlush) { Response.OutputStream.Flush(); }

        public override void EndOfRequest() { Response.Close(); }
    }
}
