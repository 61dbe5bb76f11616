/*
 * Checks the grid helpers. It covers the client-side enum display script and templates, filtering
 * and paging applied to a queryable, the grid scripts, and the loading image. The Excel export is
 * driven by grid state in the current request's query string. Export installs a fake HttpContext
 * holding that query string and runs the action result against a response that records its headers
 * and body. It then reads the body back as an .xls workbook, so that Cells can compare the sheet
 * row by row.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using NPOI.HSSF.UserModel;
using Telerik.Web.Mvc;
using Xunit;

namespace QuadeTia.Business.FrameworkExtensions.Tests
{
    public class TelerikUIHelperTests
    {
        public enum Stock
        {
            /// <summary>
            /// The Description gives None a display text of its own. Plenty has none, so its name
            /// is shown.
            /// </summary>
            [Description("Out of stock")] None,
            Plenty
        }

        public class Owner { public string Name { get; set; } }

        public class Product
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public decimal Price { get; set; }
            public Stock Stock { get; set; }
            public DateTime? Added { get; set; }
            public string RelationshipManager { get; set; }
            public string Secret { get; set; }
            public Owner Owner { get; set; }
        }

        /// <summary>
        /// Only the first product has Added, RelationshipManager, Secret and Owner set. The others
        /// leave those cells empty.
        /// </summary>
        static IQueryable<Product> Products() => new[]
        {
            new Product { Id = 1, Name = "Big box", Price = 10m, Stock = Stock.Plenty, Added = new DateTime(2024, 1, 2), RelationshipManager = "rm", Secret = "s", Owner = new Owner() },
            new Product { Id = 2, Name = "Small box", Price = 2.5m, Stock = Stock.None },
            new Product { Id = 3, Name = "Tin", Price = 7m, Stock = Stock.Plenty },
            new Product { Id = 4, Name = "Gift box", Price = 30m, Stock = Stock.None }
        }.AsQueryable();

        [Fact]
        public void EnumDisplayScriptMapsNumbersToDescriptionsOrNamesAndTemplateCallsIt()
        {
            // The switch keys are the enum numbers as strings. Each returns the Description when
            // there is one, otherwise the name.
            var script = TelerikUIHelper.InstallClientSideEnumDisplaySupport(typeof(Stock)).ToHtmlString();
            Assert.StartsWith("<script>function get_enum_Stock_display(number){switch(number){", script);
            Assert.Contains("case \"0\":" + Environment.NewLine + "return \"Out of stock\";", script);
            Assert.Contains("case \"1\":" + Environment.NewLine + "return \"Plenty\";", script);
            Assert.EndsWith("default:return \"ERROR for \" + number;}}</script>", script);

            // With true, names are used even where a Description exists.
            var names = TelerikUIHelper.InstallClientSideEnumDisplaySupport(typeof(Stock), true).ToHtmlString();
            Assert.Contains("return \"None\";", names);
            Assert.DoesNotContain("Out of stock", names);

            // The span id is a 20-character prefix joined to the row's Id placeholder. The script
            // fills that span with the display text for the row's Stock value.
            var template = TelerikUIHelper.GetEnumDisplayValueClientTemplate("Id", "Stock", typeof(Stock));
            var match = Regex.Match(template,
                @"^<span id=""(\w{20})_<#=Id#>""></span><script>\$\('#(\w{20})_<#=Id#>'\)\.html\(get_enum_Stock_display\('<#=Stock#>'\)\);</script>$");
            Assert.True(match.Success, template);
            // The span and the script must refer to the same id.
            Assert.Equal(match.Groups[1].Value, match.Groups[2].Value);
            // A second call gives a different prefix, so two templates on one page do not share an
            // id.
            Assert.NotEqual(template, TelerikUIHelper.GetEnumDisplayValueClientTemplate("Id", "Stock", typeof(Stock)));
        }

        [Fact]
        public void ApplyFilteringKeepsRowsThatPassEveryFilterAndAllRowsWithoutFilters()
        {
            // The Contains match ignores case, so "BOX" matches Big box, Small box and Gift box.
            // Price > 5 then drops Small box at 2.5, leaving Ids 1 and 4.
            var filters = new List<IFilterDescriptor>
            {
                new FilterDescriptor("Name", FilterOperator.Contains, "BOX"),
                new FilterDescriptor("Price", FilterOperator.IsGreaterThan, 5m)
            };
            Assert.Equal(new[] { 1, 4 }, Products().ApplyFiltering(filters).Select(p => p.Id));
            // An empty filter list keeps all 4 rows.
            Assert.Equal(4, Products().ApplyFiltering(new List<IFilterDescriptor>()).Count());
        }

        [Fact]
        public void ApplyPagingTakesTheRequestedPage()
        {
            // Page 2 with size 2 skips 2 rows, giving Ids 3 and 4.
            Assert.Equal(new[] { 3, 4 }, Products().ApplyPaging(2, 2).Select(p => p.Id));
            Assert.Equal(new[] { 1, 2, 3 }, Products().ApplyPaging(1, 3).Select(p => p.Id));
            // Page 0 gives the same rows as page 1.
            Assert.Equal(new[] { 1, 2 }, Products().ApplyPaging(0, 2).Select(p => p.Id));
            // page size zero: no paging
            Assert.Equal(new[] { 1, 2, 3, 4 }, Products().ApplyPaging(1, 0).Select(p => p.Id));
        }

        /// <summary>
        /// Records the content type, the added headers and the written bytes, so the export can be
        /// checked without a server.
        /// </summary>
        class MemoryResponse : HttpResponseBase
        {
            public readonly MemoryStream Body = new MemoryStream();
            public readonly NameValueCollection AddedHeaders = new NameValueCollection();
            public override string ContentType { get; set; }
            public override Stream OutputStream => Body;
            public override void AddHeader(string name, string value) => AddedHeaders.Add(name, value);
        }

        /// <summary>
        /// Only Response is overridden, which is the only member the export result is run against
        /// here.
        /// </summary>
        class ResponseOnlyContext : HttpContextBase
        {
            readonly HttpResponseBase _response;
            public ResponseOnlyContext(HttpResponseBase response) { _response = response; }
            public override HttpResponseBase Response => _response;
        }

        /// <summary>
        /// ExportGridToExcel gets the query only through HttpContext.Current. The test's context is
        /// set there and the previous one is put back in finally.
        /// </summary>
        static HSSFWorkbook Export(string query, string[] excluding)
        {
            var previous = HttpContext.Current;
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/Products/Export", query), new HttpResponse(TextWriter.Null));
            try
            {
                var result = TelerikUIHelper.ExportGridToExcel(Products(), excluding, "Stock list");
                var response = new MemoryResponse();
                // Executing the result writes the file to MemoryResponse.
                result.ExecuteResult(new ControllerContext { HttpContext = new ResponseOnlyContext(response) });

                Assert.Equal("application/vnd.ms-excel", response.ContentType);
                Assert.Equal("attachment; filename=\"Stock list.xls\"", response.AddedHeaders["Content-Disposition"]);
                // Reads the written bytes back as an .xls workbook.
                return new HSSFWorkbook(new MemoryStream(response.Body.ToArray()));
            }
            finally
            {
                HttpContext.Current = previous;
            }
        }

        /// <summary>
        /// Returns the first sheet as text. The column count comes from the header row, and
        /// LastRowNum is zero-based, hence the + 1. A missing cell becomes null.
        /// </summary>
        static List<string[]> Cells(HSSFWorkbook workbook)
        {
            var sheet = workbook.GetSheetAt(0);
            // LastCellNum is one past the last cell index, so it gives the column count.
            var columns = sheet.GetRow(0).LastCellNum;
            return Enumerable.Range(0, sheet.LastRowNum + 1)
                .Select(r => Enumerable.Range(0, columns).Select(c => sheet.GetRow(r).GetCell(c)?.ToString()).ToArray())
                .ToList();
        }

        [Fact]
        public void ExportGridToExcelWritesTheFilteredSortedRowsOfSimpleColumnsToAnXlsDownload()
        {
            // The filter keeps the three boxes plus Tin (Id 3), so all four rows pass. Sorting by
            // Price descending gives 30, 10, 7 and 2.5, that is Ids 4, 1, 3 and 2.
            var query = "orderBy=" + Uri.EscapeDataString("Price-desc") + "&filter=" + Uri.EscapeDataString("Name~contains~'box'~or~Id~eq~3");
            var workbook = Export(query, new[] { "Secret" });

            Assert.Equal("Stock list", workbook.GetSheetName(0));
            var rows = Cells(workbook);
            // RelationshipManager is always left out, Secret by request, Owner is not a simple property.
            Assert.Equal(new[] { "Id", "Name", "Price", "Stock", "Added" }, rows[0]);
            // Stock is written by enum name, not by Description. The null Added leaves the cell
            // empty.
            Assert.Equal(new[] { "4", "Gift box", "30", "None", null }, rows[1]);
            // Only the first four cells are compared as text. The date cell is checked by value
            // below.
            Assert.Equal(new[] { "1", "Big box", "10", "Plenty" }, rows[2].Take(4));
            Assert.Equal(new[] { "3", "Tin", "7", "Plenty", null }, rows[3]);
            Assert.Equal(new[] { "2", "Small box", "2.5", "None", null }, rows[4]);
            Assert.Equal(5, rows.Count);

            var added = workbook.GetSheetAt(0).GetRow(2).GetCell(4);
            Assert.Equal(new DateTime(2024, 1, 2), added.DateCellValue);
            // The date is stored as a date value with a date-time format, not as text.
            Assert.Equal("yyyy-mm-dd hh:mm:ss", added.CellStyle.GetDataFormatString());
        }

        [Fact]
        public void ExportGridToExcelWithoutFilterOrOrderWritesEveryRowAsGiven()
        {
            // With no query the rows stay in their source order. With no exclusions Secret
            // appears, while RelationshipManager and Owner still do not.
            var rows = Cells(Export("", null));
            Assert.Equal(new[] { "Id", "1", "2", "3", "4" }, rows.Select(r => r[0]));
            Assert.Equal(new[] { "Id", "Name", "Price", "Stock", "Added", "Secret" }, rows[0]);
        }

        [Fact]
        public void GridScriptsRefreshTheGridRenderCheckBoxesAndUpdateLinksWithGridState()
        {
            // The script looks the grid up by element id and asks it for a fresh ajax request.
            Assert.Equal("$('#Orders').data('tGrid').ajaxRequest();", TelerikUIHelper.GetGridRefreshScriptBlock("Orders"));

            // The client template shows a disabled checkbox, checked or not by the field's value.
            Assert.Equal(
                "<# if (IsActive)  { #> <input type=\"checkbox\" disabled=\"disabled\" checked=\"checked\" /> <# } else { #> <input type=\"checkbox\" disabled=\"disabled\" /> <# } #>",
                TelerikUIHelper.GetBooleanCheckBoxClientTemplate("IsActive"));

            // Without a grid name each link gets its own statement, taking the grid from $(this).
            Assert.Equal(
                "var theGrid = $(this).data('tGrid');updateLinkHrefWithGridState(theGrid, 'a1');" +
                "var theGrid = $(this).data('tGrid');updateLinkHrefWithGridState(theGrid, 'a2');",
                TelerikUIHelper.UpdateLinkHrefWithGridState(new[] { "a1", "a2" }).ToHtmlString());
            // With a grid name the grid is taken from that element id instead.
            Assert.Equal(
                "var theGrid = $('#Orders').data('tGrid');updateLinkHrefWithGridState(theGrid, 'a1');",
                TelerikUIHelper.UpdateLinkHrefWithGridState(new[] { "a1" }, "Orders").ToHtmlString());
        }

        [Fact]
        public void GridInitialLoadingHtmlIsTheLoadingImageServedByTheResourcesController()
        {
            HostingSetup.Init();
            Assert.Equal(
                "<img alt=\"Loading....... (please wait)\" height=\"100\" " +
                "src=\"" + HostingSetup.AppPath + "/Z4AABLATCHAL2/Resources?resource=/WebResources/images/ajax-loader.gif\" " +
                "style=\"padding-bottom:4px;vertical-align:middle;\" title=\"Loading....... (please wait)\" width=\"100\" />",
                TelerikUIHelper.GridInitialLoadingHtml());
        }
    }
}
