/*
 * Builds the block of script and stylesheet tags that a page needs for the smart controls. Each
 * URL targets the Resources action of ZI68343PRE3243Controller and passes the embedded resource
 * path as a route value. Optional tags come first, in this order: jQuery, the validation scripts,
 * then jQuery UI. The controls' own script and an inline ready handler always follow. When
 * includeJQuery or includeJQueryUI is false, the page must already provide $ and .button() before
 * the handler runs.
 */
using System.Text;
using System.Web.Mvc;

namespace QuadeTia.SmartDialogControls.Infrastructure.EmbeddingLogic
{
    internal class ResourceMaping
    {
        /// <summary>
        /// This matches ZI68343PRE3243Controller minus its "Controller" suffix, which is how MVC
        /// routing locates that controller.
        /// </summary>
        public const string ResourceControllerName = "ZI68343PRE3243";
        /// <summary>
        /// The controller also prepends this folder to the image URLs it rewrites inside the theme
        /// CSS, so both uses must stay in step.
        /// </summary>
        public const string JQueryUIThemeFolderRelativePath = "/EmbeddedResources/JQueryUI/redmond/"; 
        public const string ResourceActionName = "Resources";
        public const string smartControlJSFileName = "SmartControls.min.js";
        /// <summary>
        /// This is public because the controller compares the end of a requested path against this
        /// name to decide whether to rewrite the CSS.
        /// </summary>
        public const string jqueryUiCss = "jquery-ui-1.9.1.custom.min.css";


        private const string jQueryUiJS = "jquery-ui-1.9.1.custom.min.js";
        private const string JqueryJs = "jquery-1.8.2.min.js";
        private const string JqueryValidateJs = "jquery.validate.min.js";
        private const string jquery_validate_unobtrusive = "jquery.validate.unobtrusive.min.js";

        public static MvcHtmlString GenerateScriptReferenceBlock(bool includeJQuery, bool includeJQueryUI, bool includeJqueryValidationScripts)
        {
            StringBuilder sb = new StringBuilder();
            if (includeJQuery)
            {
                string src = Utils.GetRelativeUrl(ResourceActionName, ResourceControllerName, 
                    new
                    {
                        resource = "/EmbeddedResources/Scripts/" + JqueryJs
                    });
                sb.AppendFormat("<script src=\"{0}\" type=\"text/javascript\"></script>", src);
            }
            
            if (includeJqueryValidationScripts)
            {

                // These tags follow the jQuery tag because both validation plugins extend jQuery.
                // The unobtrusive file is emitted after jquery.validate, which it builds on.
                string jqueryValidateJs = Utils.GetRelativeUrl(ResourceActionName, ResourceControllerName,
                    new
                    {
                        resource = "/EmbeddedResources/Scripts/" + JqueryValidateJs
                    });

                string jqueryUnobtrusiveValidationJs = Utils.GetRelativeUrl(ResourceActionName, ResourceControllerName,
                    new
                    {
                        resource = "/EmbeddedResources/Scripts/" + jquery_validate_unobtrusive
                    });

                sb.AppendFormat("<script src=\"{0}\" type=\"text/javascript\"></script>", jqueryValidateJs);
                sb.AppendFormat("<script src=\"{0}\" type=\"text/javascript\"></script>", jqueryUnobtrusiveValidationJs);
            }

            
            if (includeJQueryUI)
            {

                string src = Utils.GetRelativeUrl(ResourceActionName, ResourceControllerName,
                                               new
                                               {
                                                   resource = "/EmbeddedResources/JQueryUI/" + jQueryUiJS
                                               });
                // Resources binds only the resource value, so the extra type value just travels in
                // the URL. The MIME type comes from the file extension.
                string href = Utils.GetRelativeUrl(ResourceActionName, ResourceControllerName, new
                                                                                               {
                                                                                                   resource = JQueryUIThemeFolderRelativePath + jqueryUiCss,
                                                                                                   type = "text/css"
                                                                                               });
                TagBuilder script = new TagBuilder("script");
                script.MergeAttribute("src", src);
                script.MergeAttribute("type", "text/javascript");
                sb.Append(script.ToString(TagRenderMode.Normal));

                TagBuilder link = new TagBuilder("link");
                link.MergeAttribute("href", href);
                link.MergeAttribute("rel", "Stylesheet");
                link.MergeAttribute("type", "text/css");
                // Appending the TagBuilder uses its ToString, which renders in normal mode with a
                // closing tag.
                sb.Append(link);
            }

            string friendlyControlUrl = Utils.GetRelativeUrl(ResourceActionName, ResourceControllerName, 
                new
                {
                    resource = "/EmbeddedResources/Scripts/" + smartControlJSFileName
                });

            // The controls' script is always emitted. It is followed by a ready handler that turns
            // every element carrying the pending-button class into a button. The doubled braces in
            // that format string produce literal braces.
            sb.AppendFormat("<script src=\"{0}\" type=\"text/javascript\"></script>", friendlyControlUrl);

            //This script is to initialize the styles.
            //This is a bit hard coded to ensure it becomes bit easier for those who want to skip JQuery UI
            sb.AppendFormat("<script type=\"text/javascript\">$(document).ready(function() {{ $('.{0}').button();}});</script>", Constants.Control_pending_for_button_className);


            return new MvcHtmlString(sb.ToString());
        }
    }
}
