using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using QuadeTia.SmartDialogControls.Infrastructure;


namespace QuadeTia.SmartDialogControls
{
    /// <summary>
    /// A smart popup window mvc control
    /// </summary>
    public static class SmartPopupWindow
    {
        /// <summary>
        /// An extension method created for popup control for HtmlHelper
        /// </summary>
        /// <param name="helper">the html helper being extended</param>
        /// <param name="setting">settings of the invoker control and of the popup dialog</param>
        /// <param name="id">cannot contain space, use underscore to replace spaces; a random id is used if null</param>
        /// <returns>html of the invoker control followed by the hidden dialog markup</returns>
        public static MvcHtmlString PopUpWindow(this HtmlHelper helper, PopupSetting setting, string id = null)
        {
            // Only ControlText is checked up front; it is reused as the visible label, the image
            // alt text and the fallback title, so every branch below needs it.
            if (string.IsNullOrWhiteSpace(setting.ControlText))
            {
                throw new Exception("Control Text cannot be null or empty!");
            }

            // An empty string is kept as the id, and only null gets a generated one. The id
            // prefixes the "_dialogDiv" and "_afterTask" element ids, so it must be unique on the
            // page.
            if (id == null)
            {
                id = RandomWord.Generate(20);
            }

            // Only the id and title are attribute-encoded; InitialHtml is inserted as raw markup
            // because it is meant to be the dialog's initial content.
            string lDialogHtml = string.Format(@"<div style=""display:none;"" id=""{0}_dialogDiv"" title=""{1}"">{2}</div>",
                                                HttpUtility.HtmlAttributeEncode(id), HttpUtility.HtmlAttributeEncode(setting.DialogTitle), setting.InitialHtml);
            // AfterServerResponseTask is also written raw into a hidden div keyed by the id, so
            // the client script can find it after the form post returns.
            lDialogHtml += string.Format(@"<div style=""display:none;"" id=""{0}_afterTask"">{1}</div>", HttpUtility.HtmlAttributeEncode(id), setting.AfterServerResponseTask);

            // This builds a query-string style body from PostData. Only the values are URL-encoded
            // and keys go in as given; a null value becomes an empty value, e.g. {a=1, b=null}
            // gives "a=1&b=".
            var lFormPostData = setting.PostData == null || setting.PostData.Count==0
                                    ? string.Empty
                                    : string.Join("&", setting.PostData.Select(aData => string.Format("{0}={1}", aData.Key,
                                                        aData.Value!=null? HttpUtility.UrlEncode(aData.Value.ToString()):"")));

            // The strings are JavaScript-encoded because they sit inside single-quoted literals in
            // an inline handler. Width and height are ints and need no encoding. The last argument
            // is an unquoted true or false that is true only when InitialHtml has non-blank
            // content.
            string lJavaScriptFunctionCall = string.Format("spice_controls_SmartPopupWindow('{0}', '{1}', '{2}', '{3}', '{4}', '{5}' , '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', {12});",
                                                           HttpUtility.JavaScriptStringEncode(setting.InitialPageUrl),
                                                           setting.DialogWidth,
                                                           setting.DialogHeight,
                                                           HttpUtility.JavaScriptStringEncode(setting.SubmitButtonText),
                                                           HttpUtility.JavaScriptStringEncode(setting.CancelButtonText),
                                                           setting.ShowAsModal.ToString(CultureInfo.InvariantCulture).ToLower(),
                                                           HttpUtility.JavaScriptStringEncode(setting.FormSubmitUrl),
                                                           HttpUtility.JavaScriptStringEncode(setting.SubmitButtonImage!=null ?  setting.SubmitButtonImage.Url : string.Empty),
                                                           HttpUtility.JavaScriptStringEncode(setting.CancelButtonImage!=null? setting.CancelButtonImage.Url : string.Empty),
                                                           HttpUtility.JavaScriptStringEncode(Images.AjaxLoader100.Url),
                                                           HttpUtility.JavaScriptStringEncode(id),
                                                           HttpUtility.JavaScriptStringEncode(lFormPostData),
                                                           (!string.IsNullOrWhiteSpace(setting.InitialHtml)).ToString(CultureInfo.InvariantCulture).ToLower());
            
            // The image branches need ControlImage; when it is null they fall through to the later
            // checks and end in the plain text link.
            if (setting.InvokerControl == InvokerControlTypes.ImageButton && setting.ControlImage != null)
            {
                TagBuilder lImgButton = new TagBuilder("img");
                lImgButton.MergeAttribute("id", id); 
                lImgButton.MergeAttribute("src", setting.ControlImage.Url);
                lImgButton.MergeAttribute("alt", setting.ControlText);
                lImgButton.MergeAttribute("title", string.IsNullOrEmpty(setting.ControlTitle) ? setting.ControlText : setting.ControlTitle);
                if (!string.IsNullOrEmpty(setting.ControlCSSClassName))
                {
                    lImgButton.MergeAttribute("class", setting.ControlCSSClassName);
                }
                // This inline style is merged after the class, so a caller's CSS class cannot
                // remove the pointer cursor or the alignment set here.
                lImgButton.MergeAttribute("style", @"cursor:pointer;padding-bottom:4px;vertical-align:middle;");
                lImgButton.MergeAttribute("onClick", lJavaScriptFunctionCall);
                // A height or width of -1 means the attribute is left out, so the browser uses the
                // image's own size.
                if (setting.ControlImage.Height != -1)
                {
                    lImgButton.MergeAttribute("height", setting.ControlImage.Height.ToString(CultureInfo.InvariantCulture));
                }
                if (setting.ControlImage.Width != -1)
                {
                    lImgButton.MergeAttribute("width", setting.ControlImage.Width.ToString(CultureInfo.InvariantCulture));
                }
                // The dialog markup is appended after the invoker, so both must be rendered
                // together for the click handler to find its dialog by id.
                return MvcHtmlString.Create(lImgButton.ToString(TagRenderMode.SelfClosing) + lDialogHtml);
            }
            else if (setting.InvokerControl == InvokerControlTypes.ImageAndTextButton && setting.ControlImage != null)
            {
                // The span wraps the image and the text so one click handler and one title cover
                // both.
                TagBuilder lControl = new TagBuilder("span");
                lControl.MergeAttribute("id", id); 
                lControl.MergeAttribute("onClick", lJavaScriptFunctionCall);
                lControl.MergeAttribute("title", string.IsNullOrEmpty(setting.ControlTitle) ? setting.ControlText : setting.ControlTitle);
                // The class is built locally, so the caller's setting object stays as given and
                // rendering it again adds "quadetiaSmartDialogCtrlButtonByScript" only once.
                string lClassName = string.IsNullOrWhiteSpace(setting.ControlCSSClassName) ? Constants.Control_pending_for_button_className : string.Format("{0} {1}", setting.ControlCSSClassName, Constants.Control_pending_for_button_className);
                // After the previous line this is always non-empty, so the class is always set.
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


                // With a text style the label gets its own span so the style applies to the text
                // only; without one it is HTML-encoded inline.
                string lTextButton;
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

                // The encoded pieces are joined into InnerHtml, which TagBuilder writes without
                // re-encoding.
                lControl.InnerHtml = lImgButton.ToString(TagRenderMode.SelfClosing) + "&nbsp;" + lTextButton;
                return MvcHtmlString.Create(lControl + lDialogHtml);
            }
            else if (setting.InvokerControl == InvokerControlTypes.BigButton)
            {
                // Like the default branch this renders an anchor, but it also adds the script
                // button class, built locally as in the image-and-text branch.
                TagBuilder lControl = new TagBuilder("a");
                // The call runs from a javascript: href, so the link needs no onclick and does not
                // navigate.
                lControl.MergeAttribute("href", "javascript:" + lJavaScriptFunctionCall.Replace("%", "%25"));
                lControl.MergeAttribute("id", id); 
                lControl.MergeAttribute("title", string.IsNullOrEmpty(setting.ControlTitle) ? setting.ControlText : setting.ControlTitle);
                if (!string.IsNullOrEmpty(setting.TextCSSStyle))
                {
                    lControl.MergeAttribute("style", setting.TextCSSStyle);
                }
                string lClassName = string.IsNullOrWhiteSpace(setting.ControlCSSClassName) ? Constants.Control_pending_for_button_className : string.Format("{0} {1}", setting.ControlCSSClassName, Constants.Control_pending_for_button_className);
                if (!string.IsNullOrEmpty(lClassName))
                {
                    lControl.MergeAttribute("class", lClassName);
                }
                lControl.SetInnerText(setting.ControlText);
                return MvcHtmlString.Create(lControl + lDialogHtml);
            }
            else if (setting.InvokerControl == InvokerControlTypes.RegularButton)
            {
                // The input button branch takes no image and leaves the caller's class unchanged.
                TagBuilder lControl = new TagBuilder("input");
                lControl.MergeAttribute("id", id); 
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
                // Here ControlText becomes the value attribute, which TagBuilder encodes, and that
                // is what the button shows.
                lControl.MergeAttribute("value", setting.ControlText);
                return MvcHtmlString.Create(lControl.ToString(TagRenderMode.SelfClosing) + lDialogHtml);
            }
            else
            {
                // This is the default for TextHyperlinkLink, any unlisted value, and the image
                // types when ControlImage is null.
                TagBuilder lControl = new TagBuilder("a");
                lControl.MergeAttribute("id", id); 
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
                return MvcHtmlString.Create(lControl + lDialogHtml);
            }
        }

        /// <summary>
        /// control properties for popup window
        /// </summary>
        public class PopupSetting : BasicControlSetting
        {
            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="controlText">text of the invoker control</param>
            public PopupSetting(string controlText)
                : base(controlText)
            {
                // These defaults give a 500 by 400 modal with Submit and Cancel buttons, each with
                // an icon; a caller sets a button image to null to send an empty image url.
                DialogWidth = 500;
                DialogHeight = 400;
                SubmitButtonText = "Submit";
                CancelButtonText = "Cancel";
                ShowAsModal = true;
                SubmitButtonImage = Images.Ok16;
                CancelButtonImage = Images.Cancel16;
            }

            /// <summary>
            /// url for a partial view when process started(user click on trigger button),this view will be pouplated into a modal window
            /// </summary>
            public string InitialPageUrl { get; set; }

            /// <summary>
            /// html content for a partial view when process started(user click on trigger button),this view will be pouplated into a modal window
            /// initialHtml and initialPageUrl cannot both not null, if initialHtml is not null, then initialPageUrl will be ignored
            /// </summary>
            public string InitialHtml { get; set; }

            /// <summary>
            /// url used to post form data when user click on submit button in the form pouplated by initialPageUrl/InitialHtml
            /// </summary>
            public string FormSubmitUrl { get; set; }

            /// <summary>
            /// Its Url is passed to the dialog script as the submit button icon, and null sends an
            /// empty string.
            /// </summary>
            public ImageInfo SubmitButtonImage { get; set; }

            /// <summary>
            /// Its Url is passed to the dialog script as the cancel button icon, and null sends an
            /// empty string.
            /// </summary>
            public ImageInfo CancelButtonImage { get; set; }

            /// <summary>
            /// if null[empty],there is no page titile also no modal caption
            /// </summary>
            public string DialogTitle { get; set; }

            /// <summary>
            /// has no effect if show the pop form as page
            /// </summary>
            public string SubmitButtonText { get; set; }

            /// <summary>
            /// has no effect if show the pop form as page
            /// </summary>
            public string CancelButtonText { get; set; }

            /// <summary>
            /// The width of the popup dialog box, default value is 500.
            /// </summary>
            public int DialogWidth { get; set; }

            /// <summary>
            /// The height of the popup dialog box, default value is 400.
            /// </summary>
            public int DialogHeight { get; set; }

            /// <summary>
            /// if false the pouplated view weill show as a htnl page else show as dialog modal form
            /// </summary>
            public bool ShowAsModal { get; set; }
        }
        
    }
}
