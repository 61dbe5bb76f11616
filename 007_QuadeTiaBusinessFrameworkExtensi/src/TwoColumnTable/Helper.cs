/*
 * Adds an HtmlHelper extension that starts a two-column form table: it passes the layout options
 * to a new TwoColumnFormTableBuilder and wraps that builder, together with the view's helper, in a
 * TableRow for chained calls.
 */
using System.Linq.Expressions;
using System.Web.Mvc;

namespace QuadeTia.Business.FrameworkExtensions.TwoColumnTable {
    public static class Helper {
        public static TableRow<TM> TwoColumnTable<TM>(this HtmlHelper<TM> helper,
            EnTableRenderType renderType, string width = "95%",
            string cellSpacing = "2px", string cellPadding = "2px", bool borderCollapse = false,
            bool alignLeftColumnToRight = true, string className = null, string style = null) {
            var colBldr = new TwoColumnFormTableBuilder(renderType, width, cellSpacing, cellPadding, borderCollapse, alignLeftColumnToRight,className,style);
            return new TableRow<TM>(colBldr, helper);
        }
    }

    /// <summary>
    /// Wraps one StringBuilder; the field is readonly, but its contents can still be changed.
    /// </summary>
    public class HtmlStr {
        public readonly System.Text.StringBuilder StrBldr = new System.Text.StringBuilder();
    }
}
