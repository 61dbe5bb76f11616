/*
 * Builds an .xls workbook in memory from the items and streams it into the response when MVC runs
 * the result. WriteFile picks the columns by reflection, in the order GetProperties returns them.
 * It optionally writes a header row, then one row per item. Each value is stored by kind: dates
 * with a date style, booleans and numbers natively, and anything else as its ToString text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace QuadeTia.Business.FrameworkExtensions.ActionResults
{
    /// <summary>
    /// Sends the items as an Excel 97-2003 (.xls) download named after the table: one sheet, one row per item and
    /// one column per simple public property (value types, which take in enums, DateTime and nullables, and string)
    /// that is not excluded.
    /// </summary>
    public class ExcelFileResult<T> : FileResult
    {
        private readonly IEnumerable<T> _items;
        private readonly string _tableName;
        private readonly bool _includeHeaderRow;
        private readonly string[] _excludingColumns;

        /// <param name="items">the rows to write</param>
        /// <param name="tableName">names the sheet and the downloaded file (tableName.xls)</param>
        /// <param name="includeHeaderRow">whether the first row holds the property names</param>
        /// <param name="excludingColumns">names of properties left out</param>
        public ExcelFileResult(IEnumerable<T> items, string tableName, bool includeHeaderRow, string[] excludingColumns)
            : base("application/vnd.ms-excel")
        {
            _items = items;
            _tableName = tableName;
            _includeHeaderRow = includeHeaderRow;
            // A null exclusion list becomes empty, so the Contains check in WriteFile needs no
            // null test.
            _excludingColumns = excludingColumns ?? new string[0];
            // Setting FileDownloadName makes FileResult send the file as an attachment under this
            // name.
            FileDownloadName = tableName + ".xls";
        }

        protected override void WriteFile(HttpResponseBase response)
        {
            // Indexers are skipped because GetValue with no index arguments would throw for them.
            // Exclusion matches the exact, case-sensitive property name.
            var columns = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                   .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType)
                                               && !_excludingColumns.Contains(p.Name))
                                   .ToArray();

            var workbook = new HSSFWorkbook();
            // CreateSafeSheetName turns the table name into a name Excel accepts as a sheet name.
            var sheet = workbook.CreateSheet(WorkbookUtil.CreateSafeSheetName(_tableName));
            // Created once and shared by every date cell instead of one style per cell.
            var dateStyle = workbook.CreateCellStyle();
            dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");

            // With a header, the first item lands on row 1; without one, it lands on row 0.
            var rowIndex = 0;
            if (_includeHeaderRow)
            {
                var header = sheet.CreateRow(rowIndex++);
                for (var i = 0; i < columns.Length; i++)
                    header.CreateCell(i).SetCellValue(columns[i].Name);
            }

            foreach (var item in _items)
            {
                var row = sheet.CreateRow(rowIndex++);
                for (var i = 0; i < columns.Length; i++)
                {
                    var value = columns[i].GetValue(item, null);
                    // A null value leaves no cell at all. Later values still sit under their
                    // headers because CreateCell takes the column index i.
                    if (value == null)
                        continue;

                    var cell = row.CreateCell(i);
                    // Nullable properties box to their underlying type, so a DateTime? holding a
                    // value also takes this branch.
                    if (value is DateTime)
                    {
                        cell.SetCellValue((DateTime)value);
                        cell.CellStyle = dateStyle;
                    }
                    else if (value is bool)
                        cell.SetCellValue((bool)value);
                    else if (IsNumber(value))
                        cell.SetCellValue(Convert.ToDouble(value));
                    else
                        cell.SetCellValue(value.ToString());
                }
            }

            workbook.Write(response.OutputStream);
        }

        private static bool IsSimple(Type type)
        {
            // Any struct qualifies, including user-defined ones, which reach the cell through
            // ToString.
            return type.IsValueType || type == typeof(string);
        }

        private static bool IsNumber(object value)
        {
            return value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                   || value is long || value is ulong || value is float || value is double || value is decimal;
        }
    }
}
