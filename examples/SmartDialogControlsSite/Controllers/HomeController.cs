using System;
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
        public ActionResult Index()
        {
            return View();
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
            return JS.TaskResult(true, "Hello, " + name + "!");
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
            return JS.TaskResult(true, null);
        }
    }
}
