/*
 * Two render modes, Div or Table, for the two-column table.
 */
namespace QuadeTia.Business.FrameworkExtensions.TwoColumnTable
{
    public enum EnTableRenderType
    {
        Div,
        Table,
    }

}
