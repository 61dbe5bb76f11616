/*
 * Collects label and content pairs as rows of raw HTML and renders them as a two-column layout,
 * either as floated divs or as an HTML table. Callers create the builder with layout options, may
 * set ID and LeftColumnWidthPercentage, add rows through AddRow or the MVC display and editor
 * helpers, and then call ToString or ToMvcHtmlString. Rows are kept in the order they were added
 * and are turned into markup only at render time, so rendering can be repeated and rows added
 * later appear in the next render. A row whose left HTML is null or empty is rendered as one cell
 * spanning the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace QuadeTia.Business.FrameworkExtensions.TwoColumnTable
{
    public class TwoColumnFormTableBuilder
    {
        /// <summary>
        /// Inline CSS for the outer element. The constructor makes sure it ends with a semicolon,
        /// so the table renderer can append further rules directly.
        /// </summary>
        private string _style;
        private readonly string _width;
        private readonly string _cellPadding;
        private readonly string _cellSpacing;
        private readonly bool _borderCollapsed;
        private readonly bool _alignLeftColumnToRight;
        private readonly string _className;
        /// <summary>
        /// Only this class can read the value; it sizes the left column and, through
        /// RightColumnPercentage, the right one. The constructor sets it to 45, and callers may
        /// change it before rendering.
        /// </summary>
        public int LeftColumnWidthPercentage { private get; set; }
        /// <summary>
        /// Derived on each read, so with the default of 45 the right column gets 55, and setting
        /// the left to 30 gives 70. Values above 100 give a negative width.
        /// </summary>
        private int RightColumnPercentage { get { return 100 - LeftColumnWidthPercentage; } }
        public string ID { get; set; }
        private readonly List<TableRow> rows = new List<TableRow>();
        /// <summary>
        /// The initializer is always replaced by the constructor, whose default is Table.
        /// </summary>
        private readonly EnTableRenderType _enTableRenderType=EnTableRenderType.Div;

        /// <summary>
        /// All settings except ID and LeftColumnWidthPercentage are fixed here. Empty or null
        /// width, padding or spacing make the table renderer leave that rule out.
        /// </summary>
        public TwoColumnFormTableBuilder(EnTableRenderType renderType= EnTableRenderType.Table, string width = "95%", string cellSpacing = "2px", string cellPadding = "2px", bool borderCollapse = false, bool alignLeftColumnToRight = true, string className = null,string style = null)
        {
            _enTableRenderType = renderType;
            _width = width;
            _cellPadding = cellPadding;
            _cellSpacing = cellSpacing;
            _alignLeftColumnToRight = alignLeftColumnToRight;
            _borderCollapsed = borderCollapse;
            // For example, "color:red" becomes "color:red;", so appending "border-spacing:2px;"
            // later still gives valid CSS.
            if (style != null && !style.EndsWith(";")) style += ";";
            _style = style;
            _className = className;
            LeftColumnWidthPercentage = 45;
        }

        public void AddDashboardDisplayRow(string label, object data)
        {
            // A null label leaves the left column empty, so the data spans the whole row. Neither
            // the label nor the data is HTML-encoded, and null data gives an empty span.
            AddRow(label != null ? String.Format("<span class=\"dashboardItemLabel\">{0}&nbsp;:&nbsp;</span>", label) : null, String.Format("<span class=\"dashboardItemData\">{0}</span>", data));
        }

        public void AddRow(string leftColumnHtml, string rightColumnHtml)
        {
            rows.Add(new TableRow { LeftColumnHtml = leftColumnHtml, RightColumnHtml = rightColumnHtml });
        }

        public void AddRow(MvcHtmlString leftColumnHtml, MvcHtmlString rightColumnHtml)
        {
            // Both arguments must be non-null, because ToHtmlString is called on each. A null left
            // value throws instead of producing a full-width row.
            rows.Add(new TableRow { LeftColumnHtml = leftColumnHtml.ToHtmlString(), RightColumnHtml = rightColumnHtml.ToHtmlString() });
        }

        public void AddRow(string leftColumnHtml, MvcHtmlString rightColumnHtml)
        {
            rows.Add(new TableRow { LeftColumnHtml = leftColumnHtml, RightColumnHtml = rightColumnHtml.ToHtmlString() });
        }

        public override string ToString()
        {
            // Render types other than Div and Table throw.
            switch (_enTableRenderType)
            {
                case EnTableRenderType.Div:
                    return RenderUsingDiv();
                case EnTableRenderType.Table:
                    return renderUsingTableHtml5();
                default:
                    throw new Exception(String.Format("Invalid Render type {0}", _enTableRenderType));
            }
        }

        private string RenderUsingDiv()
        {
            TagBuilder mainTagBuilder = new TagBuilder("div");

            // ID is read at render time, so it can be set at any point before ToString is called.
            if (!String.IsNullOrEmpty(ID)) mainTagBuilder.MergeAttribute("id", ID);
            if (!String.IsNullOrEmpty(_className)) mainTagBuilder.MergeAttribute("class", _className);
            // The tag builder is new and has no style yet, so passing false for replaceExisting
            // still adds the style.
            if (!String.IsNullOrEmpty(_style)) mainTagBuilder.MergeAttribute("style", _style, false);
            StringBuilder rowBuilder = new StringBuilder();
            TagBuilder divRow;
            foreach (TableRow aRow in rows)
            {
                divRow = new TagBuilder("div");
                // Each row div has a fixed height of 25px, and the cell spacing is used as its
                // margin.
                divRow.MergeAttribute("style", "height:25px; margin:" + _cellSpacing + ";");

                // With no left HTML, the row gets only one div, as wide as the whole row.
                if (String.IsNullOrEmpty(aRow.LeftColumnHtml))
                {
                    var aDiv = new TagBuilder("div") { InnerHtml = aRow.RightColumnHtml };
                    aDiv.MergeAttribute("style", "width:100%");
                    divRow.InnerHtml = aDiv.ToString();
                    rowBuilder.Append(divRow);
                }
                else
                {
                    StringBuilder rowDataBuilder = new StringBuilder();
                    var leftColumnDiv = new TagBuilder("div");
                    // The left div floats left at LeftColumnWidthPercentage percent and is
                    // right-aligned only when alignLeftColumnToRight was set in the constructor.
                    leftColumnDiv.MergeAttribute("style", _alignLeftColumnToRight ? String.Format("float:left;width:{0}%;text-align:right;padding:{1};", LeftColumnWidthPercentage, _cellPadding) : String.Format("float:left;width:{0}%;padding:{1};", LeftColumnWidthPercentage, _cellPadding));
                    leftColumnDiv.InnerHtml = aRow.LeftColumnHtml;
                    rowDataBuilder.Append(leftColumnDiv);

                    var rightColumnDiv = new TagBuilder("div") { InnerHtml = aRow.RightColumnHtml };
                    rightColumnDiv.MergeAttribute("style", String.Format("float:left;width:{0}%;text-align:left;padding:{1};", LeftColumnWidthPercentage, _cellPadding));
                    rowDataBuilder.Append(rightColumnDiv);

                    divRow.InnerHtml = rowDataBuilder.ToString();
                    rowBuilder.Append(divRow);
                }
            }
            mainTagBuilder.InnerHtml = rowBuilder.ToString();

            return mainTagBuilder.ToString();
        }

        private string renderUsingTableHtml5()
        {
            TagBuilder mainTagBuilder = new TagBuilder("table");
            // A non-empty cell spacing is appended to the style given to the constructor. The border
            // and width rules below are then appended to the result.
            string style = _style;
            // For example, style "color:red;" with spacing "2px" becomes
            // "color:red;border-spacing:2px;". With a null style, concatenation gives just
            // "border-spacing:2px;".
            if (!String.IsNullOrEmpty(_cellSpacing)) style += String.Format("border-spacing:{0};", _cellSpacing);
            if (!String.IsNullOrEmpty(ID)) mainTagBuilder.MergeAttribute("id", ID);
            // With no style, a collapsed border starts the style. Otherwise it is appended only if
            // the style does not already mention border-collapse.
            if (String.IsNullOrEmpty(style))
            {
                // This branch is reached only when there is neither a style nor a cell spacing.
                if (_borderCollapsed) style = "border-collapse:collapse;";
            }
            else
            {
                // The lower-cased text is searched, so a caller style with "Border-Collapse" is
                // not duplicated. Continuing the example, the result is
                // "color:red;border-spacing:2px;border-collapse:collapse;".
                if (_borderCollapsed && !style.ToLower().Contains("border-collapse")) style += "border-collapse:collapse;";
            }
            // Width is always appended last, for example "width:95%;" with the default constructor
            // arguments.
            if (!String.IsNullOrEmpty(_width))
                style += String.Format("width:{0};", _width);
            if (!String.IsNullOrEmpty(_className)) mainTagBuilder.MergeAttribute("class", _className);
            if (!String.IsNullOrEmpty(style)) mainTagBuilder.MergeAttribute("style", style);
            StringBuilder rowBuilder = new StringBuilder();
            TagBuilder tableRow;
            foreach (TableRow aRow in rows)
            {
                tableRow = new TagBuilder("tr");
                if (String.IsNullOrEmpty(aRow.LeftColumnHtml))
                {
                    var rightColumn = new TagBuilder("td") { InnerHtml = aRow.RightColumnHtml };
                    // The single cell spans both columns, but its width is still set to
                    // RightColumnPercentage.
                    rightColumn.MergeAttribute("colspan", "2");

                    string rightColumnStyle = String.Empty;
                    if (!String.IsNullOrEmpty(_cellPadding))
                        rightColumnStyle += String.Format("padding:{0};", _cellPadding);
                    rightColumnStyle += "vertical-align:top;";
                    rightColumnStyle += String.Format("width:{0}%;", RightColumnPercentage);
                    rightColumn.MergeAttribute("style", rightColumnStyle);
                    tableRow.InnerHtml = rightColumn.ToString();
                    rowBuilder.Append(tableRow);
                }
                else
                {
                    StringBuilder rowDataHtmlBuilder = new StringBuilder();
                    var leftColumn = new TagBuilder("td") { InnerHtml = aRow.LeftColumnHtml };
                    Dictionary<string, string> leftStyleDict = new Dictionary<string, string>();
                    if (_alignLeftColumnToRight) leftStyleDict.Add("text-align", "right");
                    // InvariantCulture keeps the percentage free of culture-specific digit
                    // formatting.
                    leftStyleDict.Add("width", LeftColumnWidthPercentage.ToString(System.Globalization.CultureInfo.InvariantCulture) + "%");
                    leftStyleDict.Add("vertical-align", "top");
                    if (!String.IsNullOrEmpty(_cellPadding)) leftStyleDict.Add("padding", _cellPadding);
                    // Each style pair is written as key:value, and the pairs are joined with
                    // semicolons with no trailing semicolon. Padding is left out when the cell
                    // padding is empty.
                    leftColumn.MergeAttribute("style", String.Join(";", leftStyleDict.Select(aDictValue => String.Format("{0}:{1}", aDictValue.Key, aDictValue.Value))));
                    rowDataHtmlBuilder.Append(leftColumn);

                    var rightColumn = new TagBuilder("td") { InnerHtml = aRow.RightColumnHtml };
                    Dictionary<string, string> rightStyleDict = new Dictionary<string, string>();
                    if (!String.IsNullOrEmpty(_cellPadding)) rightStyleDict.Add("padding", _cellPadding);
                    rightStyleDict.Add("width", RightColumnPercentage.ToString(System.Globalization.CultureInfo.InvariantCulture) + "%");
                    rightStyleDict.Add("vertical-align", "top");
                    rightColumn.MergeAttribute("style", String.Join(";", rightStyleDict.Select(aDictValue => String.Format("{0}:{1}", aDictValue.Key, aDictValue.Value))));
                    rowDataHtmlBuilder.Append(rightColumn);
                    tableRow.InnerHtml = rowDataHtmlBuilder.ToString();
                    rowBuilder.Append(tableRow);
                }
            }
            mainTagBuilder.InnerHtml = rowBuilder.ToString();
            return mainTagBuilder.ToString();
        }

        public MvcHtmlString ToMvcHtmlString()
        {
            return new MvcHtmlString(ToString());
        }

        public void AddDisplayRow<TModel, TValue>(HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TValue>> expression, bool showLabelColumn = true,bool htmlEncode=false)
        {
            // The label is inserted through String.Format, which turns the MvcHtmlString from
            // LabelFor into its HTML. With htmlEncode set, the markup produced by DisplayFor is
            // encoded, so it shows as literal text instead of being rendered.
            TableRow aRow = new TableRow { LeftColumnHtml = showLabelColumn ? String.Format("<div class=\"display-label\" style=\"margin:0px;padding:0px;\">{0}&nbsp;:&nbsp;</div>", htmlHelper.LabelFor(expression)) : null, RightColumnHtml = String.Format("<div class=\"display-field\" style=\"margin:0px;padding:0px;\">{0}</div>", htmlEncode?HttpUtility.HtmlEncode(htmlHelper.DisplayFor(expression).ToHtmlString()) :htmlHelper.DisplayFor(expression).ToHtmlString()) };
            rows.Add(aRow);
        }
        public void AddDisplayRow<TModel, TValue>(HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TValue>> expression,MvcHtmlString displayHtml, bool showLabelColumn = true)
        {
            // Converts the supplied HTML to a string and uses the string overload, which shows it
            // in place of the DisplayFor output.
            AddDisplayRow(htmlHelper,expression,displayHtml.ToHtmlString(),showLabelColumn);
        }

        public void AddDisplayRow<TModel, TValue>(HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TValue>> expression, string displayHtml, bool showLabelColumn = true)
        {
            TableRow aRow = new TableRow { LeftColumnHtml = showLabelColumn ? String.Format("<div class=\"display-label\" style=\"margin:0px;padding:0px;\">{0}&nbsp;:&nbsp;</div>", htmlHelper.LabelFor(expression)) : null, RightColumnHtml = String.Format("<div class=\"display-field\" style=\"margin:0px;padding:0px;\">{0}</div>", displayHtml)};
            rows.Add(aRow);
        }
        public void AddDisplayRow<TModel, TValue>(HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TValue>> expression, object additionalViewData, string displayTemplateName, bool showLabelColumn = true)
        {
            TableRow aRow = new TableRow { LeftColumnHtml = showLabelColumn ? String.Format("<div class=\"display-label\" style=\"margin:0px;padding:0px;\">{0}&nbsp;:&nbsp;</div>", htmlHelper.LabelFor(expression)) : null, RightColumnHtml = String.Format("<div class=\"display-field\" style=\"margin:0px;padding:0px;\">{0}</div>", htmlHelper.DisplayFor(expression, displayTemplateName, additionalViewData).ToHtmlString()) };
            rows.Add(aRow);
        }
        public void AddEditorRow<TModel, TValue>(HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TValue>> expression, bool showValidationMessage = true, bool showLabelColumn = true)
        {
            // Only this overload skips a null expression and adds no row in that case.
            if (expression == null) return;
            // The validation message comes from ValidationMessageFor and is placed after the
            // editor, after a space and a non-breaking space.
            string htmlValidationMsg = showValidationMessage ? String.Format("&nbsp;{0}", htmlHelper.ValidationMessageFor(expression)) : String.Empty;
            // With showLabelColumn false, the left column is null, so the editor spans the full
            // row.
            TableRow aRow = new TableRow { LeftColumnHtml = showLabelColumn ? String.Format("<div class=\"editor-label\" style=\"margin:0px;padding:0px;\">{0}&nbsp;:&nbsp;</div>", htmlHelper.LabelFor(expression)) : null, RightColumnHtml = String.Format("<div class=\"editor-field\" style=\"margin:0px;padding:0px;\">{0} {1}</div>", htmlHelper.EditorFor(expression).ToHtmlString(), htmlValidationMsg) };
            rows.Add(aRow);
        }

        public void AddEditorRow<TModel, TValue>(HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TValue>> expression, MvcHtmlString editorHtml, bool showValidationMessage = true, bool showLabelColumn = true)
        {
            // Converts the supplied editor HTML to a string and uses the string overload, which
            // keeps the label and validation message but does not call EditorFor.
            AddEditorRow(htmlHelper, expression, editorHtml.ToHtmlString(), showValidationMessage, showLabelColumn);
        }
        public void AddEditorRow<TModel, TValue>(HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TValue>> expression, string editorHtml, bool showValidationMessage = true, bool showLabelColumn = true)
        {
            string htmlValidationMsg = showValidationMessage ? String.Format("&nbsp;{0}", htmlHelper.ValidationMessageFor(expression)) : String.Empty;
            TableRow aRow = new TableRow { LeftColumnHtml = showLabelColumn ? String.Format("<div class=\"editor-label\" style=\"margin:0px;padding:0px;\">{0}&nbsp;:&nbsp;</div>", htmlHelper.LabelFor(expression)) : null, RightColumnHtml = String.Format("<div class=\"editor-field\" style=\"margin:0px;padding:0px;\">{0} {1}</div>", editorHtml, htmlValidationMsg) };
            rows.Add(aRow);
        }

        public void AddEditorRow<TModel, TValue>(HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TValue>> expression, object additionalViewData, string editorTemplateName, bool showValidationMessage = true, bool showLabelColumn = true)
        {
            string htmlValidationMsg = showValidationMessage ? String.Format("&nbsp;{0}", htmlHelper.ValidationMessageFor(expression)) : String.Empty;
            TableRow aRow = new TableRow { LeftColumnHtml = showLabelColumn ? String.Format("<div class=\"editor-label\" style=\"margin:0px;padding:0px;\">{0}&nbsp;:&nbsp;</div>", htmlHelper.LabelFor(expression)) : null, RightColumnHtml = String.Format("<div class=\"editor-field\" style=\"margin:0px;padding:0px;\">{0} {1}</div>", htmlHelper.EditorFor(expression, editorTemplateName, additionalViewData).ToHtmlString(), htmlValidationMsg) };
            rows.Add(aRow);
        }

        /// <summary>
        /// Holds the two cells of a row as raw HTML strings. Renderers insert them without
        /// encoding, and a null or empty left value marks a full-width row.
        /// </summary>
        private class TableRow
        {
            public string LeftColumnHtml { get; set; }
            public string RightColumnHtml { get; set; }
        }
    }
}
