/*
 * Builds the client-side HTML and script strings used with Telerik MVC grids, plus query helpers
 * for filtering, paging and Excel export. The enum display template and
 * InstallClientSideEnumDisplaySupport work as a pair: the template's script calls
 * get_enum_{EnumName}_display, so the page must already hold the function that the install method
 * writes for the same enum type. ExportGridToExcel reads the sort and filter from the current HTTP
 * request, so it only works inside a request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using Telerik.Web.Mvc;
using Telerik.Web.Mvc.Extensions;
using QuadeTia.Business.FrameworkExtensions.ActionResults;
using QuadeTia.SmartDialogControls.Infrastructure;

namespace QuadeTia.Business.FrameworkExtensions
{
    public static class TelerikUIHelper
    {

        public const string GridOnErrorJSFunctionName = "Grid_onError";

        public static string GetEnumDisplayValueClientTemplate(string gridRowIdServerVariableName, string dataMemberName, Type enumType)
        {

            var spanId = RandomWord.Generate(20);

            // The span id joins a generated prefix with the row's id field, so each grid row gets
            // its own span. The script then fills that span with the display text for the row's
            // value.
            var template =
                               String.Format(@"<span id=""{0}_<#={3}#>""></span><script>$('#{0}_<#={3}#>').html(get_enum_{1}_display('<#={2}#>'));</script>",
                               spanId, enumType.Name, dataMemberName, gridRowIdServerVariableName);

            return template;
        }

        public static MvcHtmlString InstallClientSideEnumDisplaySupport(Type enumType, bool showJustMembername = false)
        {
            var finalFunctionHtmlString = String.Empty;

            var enums = Enum.GetValues(enumType);

            foreach (var myEnum in enums)
            {
                // Case labels are the enum's integer value as a quoted string, for example case
                // "2":. The template passes the value in quotes, and a JavaScript switch compares
                // strictly, so an unquoted number would fall to default.
                var functionCase = String.Format(@"case ""{0}"":", (int) myEnum);

                var toDisplay = myEnum.ToString();

                // By default a member's [Description] text is shown when it has one, and otherwise
                // its name. Passing true skips the attribute lookup, so only member names are
                // shown.
                if (!showJustMembername)
                {
                    var members = enumType.GetMember(myEnum.ToString());
                    if (members.Length > 0)
                    {

                        var attributes = members[0].
                            GetCustomAttributes(typeof (DescriptionAttribute), false);
                        if (attributes.Length > 0)
                        {
                            var description = ((DescriptionAttribute)attributes[0]).Description;
                            toDisplay = description;

                        }
                    }
                }

                finalFunctionHtmlString +=
                    String.Format(@"{0}{1}return ""{2}"";{1}", functionCase, Environment.NewLine, toDisplay);

            }

            // Braces are doubled so String.Format emits them literally. Any value with no matching
            // case returns "ERROR for " followed by that value.
            var retString = String.Format(@"<script>function get_enum_{0}_display(number){{switch(number){{{1}default:return ""ERROR for "" + number;}}}}</script>", enumType.Name, finalFunctionHtmlString);

            return MvcHtmlString.Create(retString);

        }


        /// <summary>
        /// An empty descriptor list leaves the query unchanged.
        /// </summary>
        public static IQueryable<T> ApplyFiltering<T>(this IQueryable<T> data, IList<IFilterDescriptor> filterDescriptors)
        {
            //APPLY FILTERING
            if (filterDescriptors.Any())
                data = data.Where(ExpressionBuilder.Expression<T>(filterDescriptors));

            return data;
        }

        /// <summary>
        /// With currentPage 3 and pageSize 10, this skips 20 rows and takes 10. If currentPage is 0
        /// or less, no rows are skipped but the page size still applies. A pageSize of 0 or less
        /// returns every row.
        /// </summary>
        public static IQueryable<T> ApplyPaging<T>(this IQueryable<T> data, int currentPage, int pageSize)
        {

            //APPLY PAGING
            if (pageSize > 0 && currentPage > 0)
                data = data.Skip((currentPage - 1) * pageSize);

            if (pageSize > 0)
                data = data.Take(pageSize);

            return data;
        }

        public static ExcelFileResult<T> ExportGridToExcel<T>(IQueryable<T> data, string[] excludingColumns = null, string tableName = "Grid Data")
        {
            var totalItems = data.Count();
            // "RelationshipManager" is excluded from every export. A null list is replaced, and a
            // given list is grown by one slot so this column can be added.
            if (excludingColumns == null)
                excludingColumns = new[] { "RelationshipManager" };
            else
            {
                //add rm exception
                Array.Resize(ref excludingColumns, excludingColumns.Length + 1);
                excludingColumns[excludingColumns.Length - 1] = "RelationshipManager";
            }


            //ToGridModel(int page, int pageSize, string orderBy, string groupBy, string filter)
            var gridModel = data.ToGridModel(1
                                             , totalItems
                                             , HttpContext.Current.Request["orderBy"]
                                             , string.Empty
                                             , HttpContext.Current.Request["filter"]);

            // The request is page 1 with a page size equal to the row count, so the whole sorted
            // and filtered set comes back as one page.
            var items = gridModel.Data;

            return new ExcelFileResult<T>((IEnumerable<T>)items, tableName, true, excludingColumns);
        }

        /// <summary>
        /// Builds the script that asks the named grid to reload its data.
        /// </summary>
        /// <param name="gridName">the id of the grid</param>
        /// <returns>the string holding the refresh js script block</returns>
        public static string GetGridRefreshScriptBlock(string gridName)
        {
            const string format = @"$('#{0}').data('tGrid').ajaxRequest();";

            return String.Format(format, gridName);

        }

        public static string GetBooleanCheckBoxClientTemplate(string fieldName)
        {
            // <# #> are the grid's client template delimiters and the doubled braces survive
            // String.Format. fieldName is evaluated per row as a JavaScript condition, and a
            // truthy value renders a checked, read-only box.
            const string format = @"<# if ({0})  {{ #> <input type=""checkbox"" disabled=""disabled"" checked=""checked"" /> <# }} else {{ #> <input type=""checkbox"" disabled=""disabled"" /> <# }} #>";

            return String.Format(format, fieldName);
        }

        public static MvcHtmlString UpdateLinkHrefWithGridState(IEnumerable<string> hyperlinkIds, string gridId = null)
        {
            var scriptFormatString = new StringBuilder();

            //note that there will not be a return from this function as this is javascript
            foreach (var hyperlinkId in hyperlinkIds)
            {
                // Without a gridId, the grid is taken from $(this), so the script must run where
                // this is the grid element, such as inside a grid client event.
                if (gridId == null)
                    scriptFormatString.AppendFormat(@"var theGrid = $(this).data('tGrid');updateLinkHrefWithGridState(theGrid, '{0}');", hyperlinkId);
                else
                    scriptFormatString.AppendFormat(@"var theGrid = $('#{0}').data('tGrid');updateLinkHrefWithGridState(theGrid, '{1}');",gridId, hyperlinkId);

            }

            // Wrapping the script in MvcHtmlString stops the view from HTML-encoding it.
            return new MvcHtmlString(scriptFormatString.ToString());


        }

        public static string GridInitialLoadingHtml()
        {
            var loader = WebResourceManager.Images.Loading;
            return loader.ToMvcHtmlString("Loading....... (please wait)", null, null).ToHtmlString();
            
        }
    }
}
