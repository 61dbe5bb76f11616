/*
 * Renders a clickable invoker control. Its click calls the client function
 * spice_controls_SmartRemoteTaskControl with the task URL, the URL-encoded post data, the control
 * id and an image URL. After the invoker come a hidden div holding the after-response markup and a
 * hidden progress image. Every extra element's id is built from the control id plus a suffix
 * ("_afterTask", "_Progress"), so the control id ties the pieces together. The InvokerControl
 * setting picks the element type. RemoteTaskControlSetting only adds RemoteTaskUrl to the shared
 * base settings.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using QuadeTia.SmartDialogControls.Infrastructure;


namespace QuadeTia.SmartDialogControls
{
    /// <summary>
    /// Holds no state; each call builds its markup only from its arguments, so one setting object
    /// can be rendered many times.
    /// </summary>
    public static class SmartRemoteTaskControl
    {
        /// <summary>
        /// An extension method created for HtmlHelper, RemoteTaskControl
        /// </summary>
        /// <param name="helper">the html helper being extended</param>
        /// <param name="setting">settings of the invoker control and of the remote task</param>
        /// <param name="controlId">id of the invoker control; a random id is used if null</param>
        /// <returns>html of the invoker control followed by the hidden task and progress markup</returns>
        public static MvcHtmlString RemoteTaskControl(this HtmlHelper helper, RemoteTaskControlSetting setting, string controlId = null)
        {
            // Whitespace-only text is also rejected. ControlText serves as the label, the alt text
            // and the title fallback in every branch.
            if (string.IsNullOrWhiteSpace(setting.ControlText))
            {
                throw new Exception("Control Text cannot be null or empty!");
            }

            // Only null gets a generated id; an empty string is kept and would yield sibling ids
            // such as "_afterTask".
            if (controlId == null)
            {
                controlId = RandomWord.Generate(20);
            }

            // AfterServerResponseTask is inserted without encoding, so it may carry markup. The id
            // is attribute-encoded here because string.Format does no encoding, unlike TagBuilder.
            string lDialogHtml = string.Format(@"<div style=""display:none;"" id=""{0}_afterTask"">{1}</div>", HttpUtility.HtmlAttributeEncode(controlId), setting.AfterServerResponseTask);
            // Joins the pairs as a query string, URL-encoding values but not keys. For example
            // {a:"x y", b:null} gives "a=x+y&b=". A null or empty collection gives "".
            var lFormPostData = setting.PostData == null || setting.PostData.Count == 0
                                    ? string.Empty
                                    : string.Join("&", setting.PostData.Select(aData => string.Format("{0}={1}", aData.Key,
                                                        aData.Value != null ? HttpUtility.UrlEncode(aData.Value.ToString()) : "")));
        
            // Each argument sits inside a single-quoted JavaScript literal within an HTML
            // attribute, so each is JavaScript-string-encoded. The post data is thus URL-encoded
            // and then JS-encoded. The argument order must match the client function's parameters.
            string lJavaScriptFunctionCall = string.Format("spice_controls_SmartRemoteTaskControl('{0}', '{1}', '{2}', '{3}');",
                                                          HttpUtility.JavaScriptStringEncode(setting.RemoteTaskUrl), HttpUtility.JavaScriptStringEncode(lFormPostData),
                                                          HttpUtility.JavaScriptStringEncode(controlId), HttpUtility.JavaScriptStringEncode(Images.Ok16.Url));
            // The progress image is hidden and takes the id suffix "_Progress". It is appended
            // after the invoker in every branch.
            string lProgressHtml = Images.Progress32.ToHtmlString("task in progress ....", @"display:none;", controlId + "_Progress");
            // An ImageButton with no ControlImage skips this branch. It matches none of the later
            // tests either, so it falls to the final text-link branch.
            if (setting.InvokerControl == InvokerControlTypes.ImageButton && setting.ControlImage != null)
            {
                TagBuilder lCtrl = new TagBuilder("img");
                lCtrl.MergeAttribute("id", controlId);
                lCtrl.MergeAttribute("src", setting.ControlImage.Url);
                lCtrl.MergeAttribute("alt", setting.ControlText);
                lCtrl.MergeAttribute("title", string.IsNullOrEmpty(setting.ControlTitle) ? setting.ControlText : setting.ControlTitle);
                if (!string.IsNullOrEmpty(setting.ControlCSSClassName))
                {
                    lCtrl.MergeAttribute("class", setting.ControlCSSClassName);
                }
                lCtrl.MergeAttribute("style", @"cursor:pointer;padding-bottom:4px;vertical-align:middle;");
                lCtrl.MergeAttribute("onClick", lJavaScriptFunctionCall);
                // A value of -1 leaves the attribute out, so the browser uses the image's own
                // size.
                if (setting.ControlImage.Height != -1)
                {
                    lCtrl.MergeAttribute("height", setting.ControlImage.Height.ToString(CultureInfo.InvariantCulture));
                }
                if (setting.ControlImage.Width != -1)
                {
                    lCtrl.MergeAttribute("width", setting.ControlImage.Width.ToString(CultureInfo.InvariantCulture));
                }
                // The img has no content, so it is rendered self-closing. The output order is
                // invoker, then after-task div, then progress image.
                return MvcHtmlString.Create(lCtrl.ToString(TagRenderMode.SelfClosing) + lDialogHtml + lProgressHtml);
            }
            else if (setting.InvokerControl == InvokerControlTypes.ImageAndTextButton && setting.ControlImage != null)
            {
                // The span wraps both the image and the text, so a click on either runs the
                // handler.
                TagBuilder lControl = new TagBuilder("span");
                lControl.MergeAttribute("id", controlId);
                lControl.MergeAttribute("onClick", lJavaScriptFunctionCall);
                lControl.MergeAttribute("title", string.IsNullOrEmpty(setting.ControlTitle) ? setting.ControlText : setting.ControlTitle);
                // The class is built locally, so the caller's setting stays as given and can be
                // rendered again.
                string lClassName = string.IsNullOrWhiteSpace(setting.ControlCSSClassName) ? Constants.Control_pending_for_button_className :
                                                  string.Format("{0} {1}", setting.ControlCSSClassName, Constants.Control_pending_for_button_className);
                if (!string.IsNullOrEmpty(lClassName))
                {
                    lControl.MergeAttribute("class", lClassName);
                }


                TagBuilder lImgButton = new TagBuilder("img");
                lImgButton.MergeAttribute("src", setting.ControlImage.Url);
                lImgButton.MergeAttribute("alt", setting.ControlText);
                lImgButton.MergeAttribute("title", string.IsNullOrEmpty(setting.ControlTitle) ? setting.ControlText : setting.ControlTitle);
                lImgButton.MergeAttribute("style", @"padding-bottom:4px;vertical-align:middle;");
                if (setting.ControlImage.Height != -1)
                {
                    lImgButton.MergeAttribute("height", setting.ControlImage.Height.ToString(CultureInfo.InvariantCulture));
                }
                if (setting.ControlImage.Width != -1)
                {
                    lImgButton.MergeAttribute("width", setting.ControlImage.Width.ToString(CultureInfo.InvariantCulture));
                }

                string lTextButton;
                // With TextCSSStyle the label gets its own styled span. SetInnerText HTML-encodes,
                // like the HtmlEncode in the else path, so ControlText is escaped either way.
                if (!string.IsNullOrEmpty(setting.TextCSSStyle))
                {
                    var lSpan = new TagBuilder("span");
                    lSpan.MergeAttribute("style", setting.TextCSSStyle);
                    lSpan.SetInnerText(setting.ControlText);
                    lTextButton = lSpan.ToString();
                }
                else
                {
                    lTextButton = HttpUtility.HtmlEncode(setting.ControlText);
                }
                // InnerHtml is assigned raw because both parts are already encoded. The &nbsp;
                // keeps the image and the text apart.
                lControl.InnerHtml = lImgButton.ToString(TagRenderMode.SelfClosing) + "&nbsp;" + lTextButton;
                return MvcHtmlString.Create(lControl + lDialogHtml + lProgressHtml);
            }
            else if (setting.InvokerControl == InvokerControlTypes.BigButton)
            {
                // BigButton renders an anchor like the final branch, but its class also carries
                // the script button class.
                TagBuilder lControl = new TagBuilder("a");
                // Browsers percent-decode a javascript: URL before running it, so each '%' becomes
                // '%25'. For example, a value "50%" is URL-encoded to "50%25" and written here as
                // "50%2525", and the script receives "50%25" again. The onclick branches need no
                // such step.
                lControl.MergeAttribute("href", "javascript:" + lJavaScriptFunctionCall.Replace("%", "%25"));
                lControl.MergeAttribute("id", controlId);
                lControl.MergeAttribute("title", string.IsNullOrEmpty(setting.ControlTitle) ? setting.ControlText : setting.ControlTitle);
                if (!string.IsNullOrEmpty(setting.TextCSSStyle))
                {
                    lControl.MergeAttribute("style", setting.TextCSSStyle);
                }
                // The class is built locally, as in the image-and-text branch.
                string lClassName = string.IsNullOrWhiteSpace(setting.ControlCSSClassName) ? Constants.Control_pending_for_button_className :
                                                    string.Format("{0} {1}", setting.ControlCSSClassName, Constants.Control_pending_for_button_className);
                if (!string.IsNullOrEmpty(lClassName))
                {
                    lControl.MergeAttribute("class", lClassName);
                }
                lControl.SetInnerText(setting.ControlText);

                return MvcHtmlString.Create(lControl + lDialogHtml + lProgressHtml);
            }
            else if (setting.InvokerControl == InvokerControlTypes.RegularButton)
            {
                // An input button shows its value as the label. Its handler is an onclick
                // attribute, not a URL, so no '%' escaping is done.
                TagBuilder lControl = new TagBuilder("input");
                lControl.MergeAttribute("id", controlId);
                lControl.MergeAttribute("type", "button");
                lControl.MergeAttribute("onclick", lJavaScriptFunctionCall);
                if (!string.IsNullOrEmpty(setting.TextCSSStyle))
                {
                    lControl.MergeAttribute("style", setting.TextCSSStyle);
                }

                if (!string.IsNullOrEmpty(setting.ControlCSSClassName))
                {
                    lControl.MergeAttribute("class", setting.ControlCSSClassName);
                }
                lControl.MergeAttribute("title", string.IsNullOrEmpty(setting.ControlTitle) ? setting.ControlText : setting.ControlTitle);
                lControl.MergeAttribute("value", setting.ControlText);
                return MvcHtmlString.Create(lControl.ToString(TagRenderMode.SelfClosing) + lDialogHtml + lProgressHtml);
            }
            else
            {
                // Reached by TextHyperlinkLink and by the two image kinds when no ControlImage is
                // set. Only the caller's class is applied here.
                TagBuilder lControl = new TagBuilder("a");
                lControl.MergeAttribute("id", controlId);
                lControl.MergeAttribute("href", "javascript:" + lJavaScriptFunctionCall.Replace("%", "%25"));
                lControl.MergeAttribute("title", string.IsNullOrEmpty(setting.ControlTitle) ? setting.ControlText : setting.ControlTitle);
                if (!string.IsNullOrEmpty(setting.ControlCSSClassName))
                {
                    lControl.MergeAttribute("class", setting.ControlCSSClassName);
                }
                if (!string.IsNullOrEmpty(setting.TextCSSStyle))
                {
                    lControl.MergeAttribute("style", setting.TextCSSStyle);
                }
                lControl.SetInnerText(setting.ControlText);

                // Every branch ends with the same trailing after-task div and progress markup.
                return MvcHtmlString.Create(lControl + lDialogHtml + lProgressHtml);
            }
        }

        /// <summary>
        /// control properties for Remote Task Control
        /// </summary>
        public class RemoteTaskControlSetting : BasicControlSetting
        {
            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="invokerControlText">text of the invoker control</param>
            public RemoteTaskControlSetting(string invokerControlText)
                : base(invokerControlText)
            {
            }

            /// <summary>
            /// url used to process task aynchronously
            /// </summary>
            public string RemoteTaskUrl { get; set; }
        }
        
    }
}
