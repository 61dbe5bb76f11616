/*
 * Renders a link whose javascript: href opens the client message box with the given message, title
 * and Ok image.
 */
using System.Web;
using System.Web.Mvc;
using QuadeTia.SmartDialogControls.Infrastructure;

namespace QuadeTia.SmartDialogControls
{
    public class SmartMessageBoxControl
    {
        public MvcHtmlString RenderControl(HtmlHelper helper, string message, string title, string hyperlinkText)
        {
            TagBuilder tb = new TagBuilder("a");
            tb.MergeAttribute("href", string.Format("javascript:spice_controls_MessageBox('{0}', '{1}', '{2}');",
                encodeForJavaScriptUrl(message), encodeForJavaScriptUrl(title), encodeForJavaScriptUrl(Images.Ok16.Url)));
            tb.InnerHtml = hyperlinkText;
            return new MvcHtmlString(tb.ToString());
        }

        private static string encodeForJavaScriptUrl(string value)
        {
            // Percent signs are escaped as %25 after the JavaScript encoding because a javascript:
            // URL is percent-decoded before it runs. For example, 50% becomes 50%25.
            return HttpUtility.JavaScriptStringEncode(value).Replace("%", "%25");
        }
    }
}
