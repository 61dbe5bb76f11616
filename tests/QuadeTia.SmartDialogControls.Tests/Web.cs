using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace QuadeTia.SmartDialogControls.Tests
{
    /// <summary>
    /// A request to http://localhost/Home/Index as the controls see it: HttpContext.Current whose handler is an
    /// MvcHandler, routed by the default MVC route. The test domain is given the application paths a web host sets.
    /// </summary>
    internal static class Web
    {
        static Web()
        {
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }

        public static HtmlHelper Html(TextWriter output = null)
        {
            var context = new HttpContext(new HttpRequest("", "http://localhost/Home/Index", ""), new HttpResponse(output ?? TextWriter.Null));
            var httpContext = new HttpContextWrapper(context);
            var requestContext = new RequestContext(httpContext, RouteTable.Routes.GetRouteData(httpContext));
            context.Handler = new MvcHandler(requestContext);
            HttpContext.Current = context;
            return new HtmlHelper(new ViewContext { HttpContext = httpContext, RequestContext = requestContext }, new ViewDataContainer());
        }

        private class ViewDataContainer : IViewDataContainer
        {
            public ViewDataDictionary ViewData { get; set; }
        }
    }
}
