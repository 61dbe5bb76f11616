using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace SmartDialogControlsSite
{
    /// <summary>
    /// The default MVC route serves the page (Home) and the library's embedded resources (ZI68343PRE3243/Resources).
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
