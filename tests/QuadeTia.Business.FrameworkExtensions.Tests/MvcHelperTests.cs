/*
 * Tests the TwoColumnTable HTML helper, CommonUtils.GetMaxLength, UrlUtils' URL mapping and
 * query-string rewriting, and RenderViewToString's handling of a failing view. Each test builds a
 * fake MVC request in HostingSetup's /shop application through MvcRequest, which sets
 * HttpContext.Current, routes the page and wires a ViewContext to an HtmlHelper<Person>. The URL
 * test sets and clears HttpContext.Current directly to cover the secure, plain and no-request
 * cases.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using QuadeTia.Business.FrameworkExtensions.TwoColumnTable;
using Xunit;

namespace QuadeTia.Business.FrameworkExtensions.Tests
{
    /// <summary>
    /// Name's StringLength(20) is the limit GetMaxLength must report (587); Age carries no length
    /// rule and gives -1 (589).
    /// </summary>
    public class Person
    {
        [StringLength(20)]
        public string Name { get; set; }
        public int Age { get; set; }
    }

    /// <summary>An MVC request in the test application: route data, a default route, a controller and an HtmlHelper.</summary>
    internal class MvcRequest : IViewDataContainer, IView
    {
        public readonly HtmlHelper<Person> Html;
        public ViewDataDictionary ViewData { get; set; }

        /// <summary>
        /// HttpContext.Current has to be set before GetRouteData runs, because the route lookup
        /// reads the request wrapped around it; "Home/Index" matches the default route and names
        /// the Home controller.
        /// </summary>
        public MvcRequest(Person model, string page = "Home/Index")
        {
            // ViewEngines.Engines is process-wide, so every MvcRequest empties it for all tests
            // that run after it.
            ViewEngines.Engines.Clear(); // built-in editor and display templates only
            HttpContext.Current = HostingSetup.NewContext(page);
            var routes = new RouteCollection();
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            var routeData = routes.GetRouteData(new HttpContextWrapper(HttpContext.Current));
            var requestContext = new RequestContext(new HttpContextWrapper(HttpContext.Current), routeData);
            HttpContext.Current.Handler = new MvcHandler(requestContext);
            var controller = new HomeController();
            controller.ControllerContext = new ControllerContext(requestContext, controller);
            ViewData = new ViewDataDictionary<Person>(model);
            // The view is this object, whose Render writes nothing, and its writer is a throwaway
            // StringWriter; the tests compare the strings the helpers return.
            var viewContext = new ViewContext(controller.ControllerContext, this, ViewData, new TempDataDictionary(), new StringWriter());
            Html = new HtmlHelper<Person>(viewContext, this, routes);
        }

        public void Render(ViewContext viewContext, TextWriter writer) { }

        /// <summary>
        /// An empty controller, needed only so that a ControllerContext can be built.
        /// </summary>
        class HomeController : Controller { }
    }

    public class MvcHelperTests
    {
        [Fact]
        public void TwoColumnTableRendersDisplayAndEditorRowsAsDivsAndAsATable()
        {
            // The angle bracket in the name shows the encoding: the plain display row gives "Ann
            // &lt;b&gt;", while htmlEncode: true at 565 encodes it a second time, giving "Ann
            // &amp;lt;b&amp;gt;".
            var html = new MvcRequest(new Person { Name = "Ann <b>", Age = 7 }).Html;
            // With false as the second argument, the editor row ends in a single space and has no
            // validation message; compare the table case, where "&nbsp;" and ValidationMessageFor
            // follow the given markup.
            string divs = html.TwoColumnTable(EnTableRenderType.Div).AddDisplayRow(p => p.Name).AddEditorRow(p => p.Age, false).ToHtmlString();
            Assert.Equal("<div><div style=\"height:25px; margin:2px;\"><div style=\"float:left;width:45%;text-align:right;padding:2px;\">" +
                "<div class=\"display-label\" style=\"margin:0px;padding:0px;\"><label for=\"Name\">Name</label>&nbsp;:&nbsp;</div></div>" +
                "<div style=\"float:left;width:45%;text-align:left;padding:2px;\"><div class=\"display-field\" style=\"margin:0px;padding:0px;\">Ann &lt;b&gt;</div></div></div>" +
                "<div style=\"height:25px; margin:2px;\"><div style=\"float:left;width:45%;text-align:right;padding:2px;\">" +
                "<div class=\"editor-label\" style=\"margin:0px;padding:0px;\"><label for=\"Age\">Age</label>&nbsp;:&nbsp;</div></div>" +
                "<div style=\"float:left;width:45%;text-align:left;padding:2px;\"><div class=\"editor-field\" style=\"margin:0px;padding:0px;\">" +
                html.EditorFor(p => p.Age).ToHtmlString() + " </div></div></div></div>", divs);

            // With showLabelColumn: false the display row becomes one cell spanning both columns;
            // borderCollapse adds border-collapse:collapse and className adds the class attribute.
            string table = html.TwoColumnTable(EnTableRenderType.Table, borderCollapse: true, className: "form")
                .AddDisplayRow(p => p.Name, showLabelColumn: false, htmlEncode: true).AddEditorRow(p => p.Name, "<input id=\"n\" />").ToHtmlString();
            Assert.Equal("<table class=\"form\" style=\"border-spacing:2px;border-collapse:collapse;width:95%;\">" +
                "<tr><td colspan=\"2\" style=\"padding:2px;vertical-align:top;width:55%;\"><div class=\"display-field\" style=\"margin:0px;padding:0px;\">Ann &amp;lt;b&amp;gt;</div></td></tr>" +
                "<tr><td style=\"text-align:right;width:45%;vertical-align:top;padding:2px\"><div class=\"editor-label\" style=\"margin:0px;padding:0px;\"><label for=\"Name\">Name</label>&nbsp;:&nbsp;</div></td>" +
                "<td style=\"padding:2px;width:55%;vertical-align:top\"><div class=\"editor-field\" style=\"margin:0px;padding:0px;\"><input id=\"n\" /> &nbsp;" +
                html.ValidationMessageFor(p => p.Name) + "</div></td></tr></table>", table);
        }

        [Fact]
        public void TableKeepsTheGivenStyleBeforeItsOwnRules()
        {
            var html = new MvcRequest(new Person()).Html;
            // The caller's style comes first, followed by the helper's border-spacing and width;
            // without borderCollapse no border-collapse rule is written.
            Assert.Equal("<table style=\"color:red;border-spacing:2px;width:95%;\"></table>",
                html.TwoColumnTable(EnTableRenderType.Table, style: "color:red").ToHtmlString());
        }

        [Fact]
        public void MaxLengthComesFromTheStringLengthRule()
        {
            var request = new MvcRequest(new Person());
            var viewContext = request.Html.ViewContext;
            // Metadata for a Person property with no model instance, placed on a view data
            // dictionary so that GetMaxLength reads the rules of that property.
            var name = new ViewDataDictionary<string>("x") { ModelMetadata = ModelMetadataProviders.Current.GetMetadataForProperty(null, typeof(Person), "Name") };
            Assert.Equal(20, CommonUtils.GetMaxLength(name, viewContext));
            var age = new ViewDataDictionary<string>("x") { ModelMetadata = ModelMetadataProviders.Current.GetMetadataForProperty(null, typeof(Person), "Age") };
            Assert.Equal(-1, CommonUtils.GetMaxLength(age, viewContext));
        }

        [Fact]
        public void UrlsAreMappedUnderTheApplicationRootAndGetTheirQueryStringsUpdated()
        {
            // A secure request with query a=1. MapUrl still gives http and MapSSLUrl gives https,
            // both under /shop; passing false leaves out the application root. With no current
            // request, both return "".
            HttpContext.Current = HostingSetup.NewContext("Home/Index", "a=1", secure: true);
            Assert.Equal("http://127.0.0.1/shop/Admin/Home", UrlUtils.MapUrl("/Admin/Home"));
            Assert.Equal("https://127.0.0.1/shop/Admin/Home", UrlUtils.MapSSLUrl("/Admin/Home"));
            Assert.Equal("http://127.0.0.1/Admin", UrlUtils.MapUrl("/Admin", false));
            HttpContext.Current = HostingSetup.NewContext("Home/Index");
            Assert.Equal("https://127.0.0.1/", UrlUtils.MapSSLUrl("/", false));
            HttpContext.Current = null;
            Assert.Equal("", UrlUtils.MapUrl("/x"));
            Assert.Equal("", UrlUtils.MapSSLUrl("/x"));

            var update = new Dictionary<string, string> { { "b", "x y&z" }, { "flag", "1" } };
            // Traced: the updates come first, encoded as form values ("x y&z" becomes "x+y%26z");
            // the old b and flag are replaced, c is dropped because it is listed for removal, and
            // a=1 and the value-less d follow in their original order.
            Assert.Equal("p.aspx?b=x+y%26z&flag=1&a=1&d", UrlUtils.UpdateUrlWithQueryString("p.aspx?a=1&b=2&c=3&flag&d", update, new[] { "c" }));
            Assert.Equal("p.aspx?b=x+y%26z&flag=1", UrlUtils.UpdateUrlWithQueryString("p.aspx?", update, new string[0]));
            // A repeated key survives once, with its last value (a=3).
            Assert.Equal("p.aspx?b=x+y%26z&flag=1&a=3", UrlUtils.UpdateUrlWithQueryString("p.aspx?a=1&a=3", update, new string[0]));
            // An empty URL gives null rather than a bare query string.
            Assert.Null(UrlUtils.UpdateUrlWithQueryString("", update, new string[0]));
            // a value that holds '=' itself (base64 padding) comes back whole
            Assert.Equal("p.aspx?b=x+y%26z&flag=1&t=YQ==", UrlUtils.UpdateUrlWithQueryString("p.aspx?t=YQ==", update, new string[0]));
        }

        [Fact]
        public void RenderViewToStringPutsTheRequestBackWhenTheViewFails()
        {
            var request = new MvcRequest(new Person());
            var current = HttpContext.Current;
            // The missing view makes RenderViewToString throw, and the assertion that follows
            // requires the request current before the call to be current again afterwards.
            Assert.Throws<System.InvalidOperationException>(() => request.Html.RenderViewToString("Missing", null, null));
            Assert.Same(current, HttpContext.Current);
        }
    }
}
