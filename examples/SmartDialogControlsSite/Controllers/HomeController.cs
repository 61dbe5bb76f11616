using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using QuadeTia.SmartDialogControls.Infrastructure;

namespace SmartDialogControlsSite.Controllers
{
    /// <summary>
    /// The page with one of each control, and the actions they call.
    /// </summary>
    public class HomeController : Controller
    {
        // The rows of the page's delete table, by key: Delete removes a row here, so it stays gone on reload.
        static readonly Dictionary<int, string> Words = new Dictionary<int, string> { { 1, "alpha" }, { 2, "beta" }, { 3, "gamma" } };

        public ActionResult Index()
        {
            lock (Words) return View(Words.ToList());
        }

        // The popup loads this form, then posts it to Greet.
        public ActionResult GreetingForm(string error = null)
        {
            return Content("<form><p>" + HttpUtility.HtmlEncode(error) + "</p><label>Your name <input type=\"text\" name=\"name\" /></label></form>", "text/html");
        }

        [HttpPost]
        public ActionResult Greet(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return GreetingForm("Please type a name.");
            return JS.TaskResult(true, "Hello, " + HttpUtility.HtmlEncode(name) + "!");
        }

        [HttpPost]
        public ActionResult ServerTime()
        {
            return JS.TaskResult(true, DateTime.Now.ToString("HH:mm:ss"));
        }

        [HttpPost]
        public ActionResult Hello()
        {
            return JS.MessageBox("Hello from the server.", "Hello");
        }

        [HttpPost]
        public ActionResult Delete(int id)
        {
            lock (Words) Words.Remove(id);
            return JS.TaskResult(true, null);
        }
    }
}
