using QuadeTia.SmartDialogControls.Infrastructure;
using QuadeTia.SmartDialogControls.Infrastructure.EmbeddingLogic;

namespace QuadeTia.SmartDialogControls
{
    using System.Web.Mvc;

    /// <summary>
    /// Call once per page from a view. With every flag at its default of false, only the control
    /// script and its ready handler are emitted.
    /// </summary>
    public static class SmartControlSetup
    {
    
        /// <param name="includeJQuery">Should JQuery be included</param>
        /// <param name="includeJQueryUI">Should JQuery UI be included</param>
        /// <param name="includeJqueryValidationScripts">Should JQuery validation scripts be included</param>
        public static MvcHtmlString RenderDependencyReference(
            bool includeJQuery = false, bool includeJQueryUI = false, bool includeJqueryValidationScripts = false)
        {
            return ResourceMaping.GenerateScriptReferenceBlock(includeJQuery, includeJQueryUI, includeJqueryValidationScripts);
        }

    }
}
