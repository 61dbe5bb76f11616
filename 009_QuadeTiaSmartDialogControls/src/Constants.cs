/*
 * Holds the embedded resource name prefix and the CSS class that the startup script turns into
 * buttons.
 */
namespace QuadeTia.SmartDialogControls
{
    internal class Constants
    {
        public const string NameSpaceIdentifierForEmbeddedResource = "QuadeTia.SmartDialogControls";
        public const string Control_pending_for_button_className = "quadetiaSmartDialogCtrlButtonByScript";
    }
}
