/*
 * Builds MVC action results that drive the client-side smart controls: a message box script, a
 * JSON success/message result and a redirect script. Text placed inside the generated JavaScript
 * literals goes through JavaScriptStringEncode.
 */
using System.Web;
using System.Web.Mvc;

namespace QuadeTia.SmartDialogControls.Infrastructure
{
    /// <summary>
    /// Standard library of JavaScript
    /// These method generate the right strings to embed in JavaScriptResult
    /// </summary>
    public static class JS
    {
        public static JavaScriptResult MessageBox(string message, string title = null)
        {
            // A null title becomes an empty string argument. The third argument is the Ok16 image
            // URL.
            return new JavaScriptResult
                       {
                           Script =
                               string.Format("spice_controls_MessageBox(\"{0}\", \"{1}\", \"{2}\");",
                                             HttpUtility.JavaScriptStringEncode(message),
                                             title==null? string.Empty: HttpUtility.JavaScriptStringEncode(title),
                                             Images.Ok16.Url)
                       };
        }

        public static JsonResult TaskResult(bool success, string message)
        {
            // AllowGet lets this result be returned for GET requests, which MVC otherwise refuses
            // for JSON.
            return new JsonResult
            {
                Data = new TaskResult(success, message),
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        public static JavaScriptResult RedirectToUrl(string url, string successMessage = null)
        {
            // With no success message, messageBox stays null and formats as nothing, which leaves
            // only the window.location assignment.
            string messageBox = string.IsNullOrEmpty(successMessage)
                                    ? null
                                    : string.Format(
                                        "spice_controls_MessageBox('You are being redirected...', '{0}', '{1}');",
                                        HttpUtility.JavaScriptStringEncode(successMessage),
                                        HttpUtility.JavaScriptStringEncode(Images.Ok16.Url));

            return new JavaScriptResult
                       {
                           Script = string.Format("{0}window.location='{1}';", messageBox, HttpUtility.JavaScriptStringEncode(url))
                       };
        }

     
    }
}
