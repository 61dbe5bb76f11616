/*
 * Two enumerations. One picks which element the helpers render as the clickable invoker. The other
 * is a two-value selection mode.
 */
namespace QuadeTia.SmartDialogControls.Infrastructure
{
    public enum InvokerControlTypes
    {
        TextHyperlinkLink,

        BigButton,
        
        ImageButton,
        
        ImageAndTextButton,
        
        RegularButton,
    }

    public enum JQuerySelectionTypes
    {
        Closest,
        Direct
    }
}
