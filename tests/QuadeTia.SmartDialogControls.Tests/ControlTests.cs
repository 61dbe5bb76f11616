/*
 * Checks the HTML and script that the smart dialog controls render. Each invoker type is checked
 * for its starting markup and its click script. ClickScript pulls that script out of the markup
 * and decodes it as a browser would, so a single expected call serves every invoker. Each test
 * also checks the hidden dialog, progress and after-task elements that follow the invoker, plus
 * the dependency references, the JS helper results and the JSON written by each
 * after-server-response task.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using QuadeTia.SmartDialogControls.AfterServerResponseTasks;
using QuadeTia.SmartDialogControls.Infrastructure;
using QuadeTia.SmartDialogControls.Infrastructure.EmbeddingLogic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuadeTia.SmartDialogControls.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// The resource path is already percent-encoded in this prefix, so "/" appears as %2F.
        /// </summary>
        private const string Res = "/ZI68343PRE3243/Resources?resource=%2FEmbeddedResources%2F";
        /// <summary>
        /// The HTML-encoded apostrophe, which some markup uses to quote arguments.
        /// </summary>
        private const string Q = "&#39;";

        /// <summary>The script a click on the invoker runs, read as the browser reads it (a javascript: URL is percent-decoded).</summary>
        private static string ClickScript(string markup)
        {
            // Takes the first onClick, onclick or href attribute. Group 1 records whether it is a
            // javascript: URL.
            Match attribute = Regex.Match(markup, "(?:onClick|onclick|href)=\"(javascript:)?([^\"]*)\"");
            string script = HttpUtility.HtmlDecode(attribute.Groups[2].Value);
            // Only a javascript: URL is percent-decoded. So the href forms must carry the script
            // encoded once more than the onClick forms to match the same expected call.
            return attribute.Groups[1].Success ? Uri.UnescapeDataString(script) : script;
        }

        [Fact]
        public void PopUpWindowRendersEachInvokerWithItsDialogAndAfterTask()
        {
            var html = Web.Html();
            // The link and big-button invokers put the call in a javascript: href. The image,
            // image-and-text and regular-button invokers put it in a click attribute and carry the
            // given id.
            var starts = new Dictionary<InvokerControlTypes, string>
            {
                { InvokerControlTypes.TextHyperlinkLink, "<a href=\"javascript:spice_controls_SmartPopupWindow(" },
                { InvokerControlTypes.BigButton, "<a class=\"quadetiaSmartDialogCtrlButtonByScript\" href=\"javascript:spice_controls_SmartPopupWindow(" },
                { InvokerControlTypes.ImageButton, "<img alt=\"Open\" height=\"16\" id=\"p\" onClick=\"spice_controls_SmartPopupWindow(" },
                { InvokerControlTypes.ImageAndTextButton, "<span class=\"quadetiaSmartDialogCtrlButtonByScript\" id=\"p\" onClick=\"spice_controls_SmartPopupWindow(" },
                { InvokerControlTypes.RegularButton, "<input id=\"p\" onclick=\"spice_controls_SmartPopupWindow(" }
            };
            foreach (var start in starts)
            {
                var setting = new SmartPopupWindow.PopupSetting("Open")
                {
                    InvokerControl = start.Key, ControlImage = Images.Edit16, InitialPageUrl = "/Home/Form", FormSubmitUrl = "/Home/Save",
                    DialogTitle = "Edit", AfterServerResponseTask = new ReloadPageTask(),
                    PostData = new Dictionary<string, object> { { "a", "x y&z" }, { "b", null } }
                };
                string markup = html.PopUpWindow(setting, "p").ToString();
                Assert.StartsWith(start.Value, markup);
                // The call carries the page URL, a width of 500, a height of 400, the Submit and
                // Cancel labels, 'true', the submit URL, the three image URLs, the id and the
                // encoded post data. The final false is the initial-HTML flag, as the next test
                // shows.
                Assert.Equal("spice_controls_SmartPopupWindow('/Home/Form', '500', '400', 'Submit', 'Cancel', 'true' , '/Home/Save', '" + Res + "images%2Fok16.png', '"
                             + Res + "images%2Fcancel16.png', '" + Res + "images%2Fajax-loader.gif', 'p', 'a=x+y%26z&b=', false);", ClickScript(markup));
                // A hidden dialog div titled by DialogTitle, then a hidden div holding the
                // after-task JSON, both named from the id.
                Assert.EndsWith("<div style=\"display:none;\" id=\"p_dialogDiv\" title=\"Edit\"></div>"
                                + "<div style=\"display:none;\" id=\"p_afterTask\">{\"Name\":\"ReloadPageTask\",\"Value\":\"\"}</div>", markup);
            }
            // Blank invoker text must throw.
            Assert.Throws<Exception>(() => html.PopUpWindow(new SmartPopupWindow.PopupSetting(" ")));
        }

        [Fact]
        public void PopUpWindowWithInitialHtmlAndNoImageRendersALinkAndFillsTheDialog()
        {
            var html = Web.Html();
            // There is no ControlImage, so the image-button invoker is rendered as a text link.
            var setting = new SmartPopupWindow.PopupSetting("Open") { InvokerControl = InvokerControlTypes.ImageButton, InitialHtml = "<form>f</form>" };
            string markup = html.PopUpWindow(setting).ToString();
            // Without an id a 20-letter one is generated, and the test reads it back from the
            // markup.
            string id = Regex.Match(markup, "id=\"([A-Za-z]{20})\"").Groups[1].Value;
            Assert.StartsWith("<a href=\"javascript:spice_controls_SmartPopupWindow(", markup);
            // In this markup the id and the empty post data are quoted with the encoded
            // apostrophe. The last argument is true because InitialHtml is set.
            Assert.Contains(Q + id + Q + ", " + Q + Q + ", true);", markup);
            // The dialog div holds the initial HTML, with an empty title.
            Assert.Contains("<div style=\"display:none;\" id=\"" + id + "_dialogDiv\" title=\"\"><form>f</form></div>", markup);
            // With no task given, the after task is DoNothingTask.
            Assert.EndsWith("id=\"" + id + "_afterTask\">{\"Name\":\"DoNothingTask\",\"Value\":\"\"}</div>", markup);
        }

        [Fact]
        public void RemoteTaskControlRendersEachInvokerWithItsProgressImageAndAfterTask()
        {
            var html = Web.Html();
            var starts = new Dictionary<InvokerControlTypes, string>
            {
                { InvokerControlTypes.TextHyperlinkLink, "<a href=\"javascript:spice_controls_SmartRemoteTaskControl(" },
                { InvokerControlTypes.BigButton, "<a class=\"quadetiaSmartDialogCtrlButtonByScript\" href=\"javascript:spice_controls_SmartRemoteTaskControl(" },
                { InvokerControlTypes.ImageButton, "<img alt=\"Run\" height=\"16\" id=\"r\" onClick=\"spice_controls_SmartRemoteTaskControl(" },
                { InvokerControlTypes.ImageAndTextButton, "<span class=\"quadetiaSmartDialogCtrlButtonByScript\" id=\"r\" onClick=\"spice_controls_SmartRemoteTaskControl(" },
                { InvokerControlTypes.RegularButton, "<input id=\"r\" onclick=\"spice_controls_SmartRemoteTaskControl(" }
            };
            foreach (var start in starts)
            {
                var setting = new SmartRemoteTaskControl.RemoteTaskControlSetting("Run")
                {
                    InvokerControl = start.Key, ControlImage = Images.Edit16, RemoteTaskUrl = "/Home/Run",
                    AfterServerResponseTask = new NavigateUrlTask("/x"), PostData = new Dictionary<string, object> { { "n", "50%" } }
                };
                string markup = html.RemoteTaskControl(setting, "r").ToString();
                Assert.StartsWith(start.Value, markup);
                // The call carries the task URL, the post data with "%" encoded as %25, the id and
                // the ok image URL.
                Assert.Equal("spice_controls_SmartRemoteTaskControl('/Home/Run', 'n=50%25', 'r', '" + Res + "images%2Fok16.png');", ClickScript(markup));
                // The JSON writes "/" as "\/". A hidden 32-pixel progress image follows the
                // after-task div.
                Assert.EndsWith("<div style=\"display:none;\" id=\"r_afterTask\">{\"Name\":\"NavigateUrlTask\",\"Value\":\"\\/x\"}</div>"
                                + "<img alt=\"task in progress ....\" height=\"32\" id=\"r_Progress\" src=\"" + Res + "images%2Fprogress32.gif\""
                                + " style=\"display:none;\" title=\"task in progress ....\" width=\"32\" />", markup);
            }
            // Empty invoker text must throw.
            Assert.Throws<Exception>(() => html.RemoteTaskControl(new SmartRemoteTaskControl.RemoteTaskControlSetting("")));
        }

        [Fact]
        public void SmartDeleteRendersTheKeyedUrlTheConfirmationFlagAndTheHideRowTask()
        {
            var html = Web.Html();
            // The URL already has a query, so the key is joined with "&", shown here as &amp;. "5
            // 6" is form-encoded as 5+6 in the URL but passed raw as the third argument.
            var setting = new SmartDeleteControl.DeleteControlSetting("/Home/Delete?x=1") { KeyName = "id", KeyValue = "5 6", id = "d" };
            // 'True' is the confirmation flag. The default after task hides the closest tr.
            Assert.Equal("<img alt=\"Delete\" height=\"16\" id=\"d\" onClick=\"spice_controls_SmartDelete(" + Q + "/Home/Delete?x=1&amp;id=5+6" + Q + ", "
                         + Q + "d" + Q + "," + Q + "5 6" + Q + ", " + Q + "True" + Q + ", " + Q + Res + "images%2Fok16.png" + Q + ", " + Q + Res + "images%2Fcancel16.png" + Q
                         + ");\" src=\"" + Res + "images%2Fdelete16.png\" style=\"cursor:pointer;\" title=\"Delete\" width=\"16\" />"
                         + "<img alt=\"Delete in progress ....\" height=\"32\" id=\"d_Progress\" src=\"" + Res + "images%2Fprogress32.gif\" style=\"display:none;\""
                         + " title=\"Delete in progress ....\" width=\"32\" />"
                         + "<div style=\"display:none;\" id=\"d_afterTask\">{\"Name\":\"HideElementTask\",\"Value\":\"{\\\"SelectionType\\\":\\\"Closest\\\",\\\"Selector\\\":\\\"tr\\\"}\"}</div>",
                         new SmartDeleteControl().RenderControl(html, setting).ToString());

            // Without an id a 15-letter one is generated. With no query in the URL, the key starts
            // one with "?".
            var noConfirm = new SmartDeleteControl.DeleteControlSetting("/Home/Delete") { KeyName = "id", KeyValue = "7", ShowConfirmDialog = false };
            string markup = new SmartDeleteControl().RenderControl(html, noConfirm).ToString();
            // \1 requires the same generated id in the element and in the call, and 'False'
            // reflects ShowConfirmDialog.
            Assert.Matches("^<img alt=\"Delete\" height=\"16\" id=\"([A-Za-z]{15})\" onClick=\"spice_controls_SmartDelete\\(" + Q + "/Home/Delete\\?id=7" + Q + ", " + Q + "\\1" + Q
                           + "," + Q + "7" + Q + ", " + Q + "False" + Q + ", ", markup);
        }

        [Fact]
        public void SmartMessageBoxRendersALinkThatShowsTheMessage()
        {
            Assert.Equal("<a href=\"javascript:spice_controls_MessageBox(" + Q + "50%25 it\\u0027s" + Q + ", " + Q + "T\\&quot;" + Q + ", " + Q
                         + "/ZI68343PRE3243/Resources?resource=%252FEmbeddedResources%252Fimages%252Fok16.png" + Q + ");\"><b>Info</b></a>",
                         new SmartMessageBoxControl().RenderControl(Web.Html(), "50% it's", "T\"", "<b>Info</b>").ToString());
        }

        [Fact]
        public void RenderDependencyReferenceListsTheReferencesInOrderForEachFlag()
        {
            Web.Html();
            // Checks that each block ends with the button setup script. It returns each script or
            // stylesheet reference as "tag:path", with the path decoded, in page order.
            Func<bool, bool, bool, string> refs = (jQuery, jQueryUi, validation) =>
            {
                string block = SmartControlSetup.RenderDependencyReference(jQuery, jQueryUi, validation).ToString();
                Assert.EndsWith("</script><script type=\"text/javascript\">$(document).ready(function() { $('.quadetiaSmartDialogCtrlButtonByScript').button();});</script>", block);
                return string.Join(" ", Regex.Matches(block, "<(script|link) (src|href)=\"" + Regex.Escape(Res) + "([^\"&]+)").Cast<Match>()
                                                .Select(m => m.Groups[1].Value + ":" + HttpUtility.UrlDecode(m.Groups[3].Value)));
            };
            // SmartControls.min.js is always referenced, and always last.
            Assert.Equal("script:Scripts/SmartControls.min.js", refs(false, false, false));
            Assert.Equal("script:Scripts/jquery-1.8.2.min.js script:Scripts/SmartControls.min.js", refs(true, false, false));
            Assert.Equal("script:JQueryUI/jquery-ui-1.9.1.custom.min.js link:JQueryUI/redmond/jquery-ui-1.9.1.custom.min.css script:Scripts/SmartControls.min.js",
                         refs(false, true, false));
            Assert.Equal("script:Scripts/jquery.validate.min.js script:Scripts/jquery.validate.unobtrusive.min.js script:Scripts/SmartControls.min.js",
                         refs(false, false, true));
            // With every flag set the order is jQuery, then the two validation scripts, then the
            // jQuery UI script and its stylesheet.
            Assert.Equal("script:Scripts/jquery-1.8.2.min.js script:Scripts/jquery.validate.min.js script:Scripts/jquery.validate.unobtrusive.min.js "
                         + "script:JQueryUI/jquery-ui-1.9.1.custom.min.js link:JQueryUI/redmond/jquery-ui-1.9.1.custom.min.css script:Scripts/SmartControls.min.js",
                         refs(true, true, true));
        }

        [Fact]
        public void JsResultsShowAMessageReportATaskAndRedirect()
        {
            // Collects what the JSON result writes to the response.
            var output = new StringWriter();
            var html = Web.Html(output);
            string ok = Res + "images%2Fok16.png";
            Assert.Equal("spice_controls_MessageBox(\"it\\u0027s\", \"T\", \"" + ok + "\");", JS.MessageBox("it's", "T").Script);
            // With no title an empty string is passed.
            Assert.Equal("spice_controls_MessageBox(\"m\", \"\", \"" + ok + "\");", JS.MessageBox("m").Script);
            Assert.Equal("spice_controls_MessageBox('You are being redirected...', 'Saved', '" + ok + "');window.location='/a\\u0027b';",
                         JS.RedirectToUrl("/a'b", "Saved").Script);
            // Without a title only the location is set.
            Assert.Equal("window.location='/a';", JS.RedirectToUrl("/a").Script);

            JsonResult result = JS.TaskResult(true, "done");
            // GET requests are allowed for this result.
            Assert.Equal(JsonRequestBehavior.AllowGet, result.JsonRequestBehavior);
            result.ExecuteResult(new ControllerContext(html.ViewContext.RequestContext, new ZI68343PRE3243Controller()));
            // Executing the result writes Success and Message as JSON.
            Assert.Equal("{\"Success\":true,\"Message\":\"done\"}", output.ToString());
        }

        [Fact]
        public void EachAfterServerResponseTaskWritesItsJsonPacket()
        {
            // For the selector tasks, Value is itself a JSON string holding the selection type and
            // selector, and the selection type defaults to Closest. The non-ASCII letter is
            // expected unescaped.
            var tasks = new Dictionary<IAfterServerResponseTask, string>
            {
                { new DoNothingTask(), "{\"Name\":\"DoNothingTask\",\"Value\":\"\"}" },
                { new ReloadPageTask(), "{\"Name\":\"ReloadPageTask\",\"Value\":\"\"}" },
                { new NavigateUrlTask("/a?b=1"), "{\"Name\":\"NavigateUrlTask\",\"Value\":\"\\/a?b=1\"}" },
                { new ExecuteJavaScriptTask("alert(\"1\")"), "{\"Name\":\"ExecuteJavaScriptTask\",\"Value\":\"alert(\\\"1\\\")\"}" },
                { new ExecuteJavaScriptTask("alert(\"Zoë\")"), "{\"Name\":\"ExecuteJavaScriptTask\",\"Value\":\"alert(\\\"Zoë\\\")\"}" },
                { new CallJavaScriptFunctionTask("refresh"), "{\"Name\":\"CallJavaScriptFunctionTask\",\"Value\":\"refresh\"}" },
                { new UpdateHtmlOfAnElementTask("#x"), "{\"Name\":\"UpdateHtmlOfAnElementTask\",\"Value\":\"{\\\"SelectionType\\\":\\\"Closest\\\",\\\"Selector\\\":\\\"#x\\\"}\"}" },
                { new HideElementTask("li") { JQuerySelectionType = JQuerySelectionTypes.Direct },
                  "{\"Name\":\"HideElementTask\",\"Value\":\"{\\\"SelectionType\\\":\\\"Direct\\\",\\\"Selector\\\":\\\"li\\\"}\"}" }
            };
            // Each task's ToString gives its JSON packet.
            foreach (var task in tasks) Assert.Equal(task.Value, task.Key.ToString());
        }
    }
}
