/*
 * Builds INSERT and UPDATE statement text from an object's simple properties, and runs commands,
 * scalar queries, reader queries and stored procedures over the single SQL Server connection that
 * each instance holds. The static generators turn each property value into a SQL literal through
 * getSqlValue, and the caller passes the resulting text to ExecuteCommand or another executing
 * method. Each executing method opens the shared connection if it is not already open and leaves
 * it open between calls, until Dispose closes it. Errors thrown inside these methods are caught
 * and returned as a result object with success false, the server message and the exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using QuadeTia.Vocab.Framework_Extensions;

namespace QuadeTia.Business.FrameworkExtensions {
    public class TSQLUtil : IDisposable{
        /// <summary>
        /// Created unopened in the constructor; the first executing call opens it.
        /// </summary>
        readonly SqlConnection myConn;

        public TSQLUtil(string connString) {
            myConn = new SqlConnection(connString);
        }
        /// <summary>
        /// Columns are the simple properties of tableObj minus any names in excludingFieldNames
        /// (null means nothing is excluded), and values are emitted in the same order. For example,
        /// if the properties are Name = "O'Neil" and Active = true, the result is INSERT INTO T
        /// (Name,Active) VALUES ('O''Neil',1).
        /// </summary>
        public static string GenerateInsertQuery<T>(string tableName,T tableObj,IEnumerable<string> excludingFieldNames) {
            var simpleProperties = CommonUtils.GetSimpleProperties(tableObj).Where(aVal => (excludingFieldNames == null || !excludingFieldNames.Contains(aVal.Name))).ToArray();

            var sql = new StringBuilder();
            // Returns null when no columns remain, so callers must check before executing.
            if (simpleProperties.Length > 0) {
                sql.AppendFormat("INSERT INTO {0} (", tableName);
                sql.Append(string.Join(",", simpleProperties.Select(aVal => aVal.Name)));
                sql.Append(") VALUES (");
                sql.Append(string.Join(",", simpleProperties.Select(aVal => getSqlValue(aVal, tableObj))));
                sql.Append(")");

                return sql.ToString();
            }
            else
                return null;
        }
        /// <summary>
        /// Builds SET pairs the same way as the insert, then adds a single equality WHERE clause.
        /// With Name = "Pen", key "Id" and value 7, the result is UPDATE Item SET Name='Pen' WHERE
        /// Id=7. The key column also appears in SET unless it is listed in excludingFieldNames.
        /// </summary>
        public static string GenerateUpdateQuery<T>(string tableName, T tableObj, 
            IEnumerable<string> excludingFieldNames,
            string determiningFieldName,object determiningFieldValue) {
            var simpleProperties = CommonUtils.GetSimpleProperties(tableObj).Where(aVal => (excludingFieldNames == null || !excludingFieldNames.Contains(aVal.Name))).ToArray();

            if (simpleProperties.Length > 0) {
                var sql = new StringBuilder();
                sql.AppendFormat("UPDATE {0} SET ", tableName);
                sql.Append(string.Join(",", simpleProperties.Select(aVal => string.Format("{0}={1}", aVal.Name, getSqlValue(aVal, tableObj)))));

                // Returning null when the key name or key value is blank stops an UPDATE with no
                // WHERE clause, which would change every row.
                if (string.IsNullOrEmpty(determiningFieldName) ||
                    string.IsNullOrWhiteSpace(SafeObjectReader.GetString(determiningFieldValue)))
                    return null;
                // The key value goes through the same literal mapping, so Int32 and Int64 keys
                // stay unquoted and string keys are quoted.
                sql.AppendFormat(" WHERE {0}={1}", determiningFieldName, getSqlValue(determiningFieldValue));

                return sql.ToString();
            }
            else
                return null;
        }
        /// <summary>
        /// A missing id affects no rows, which ExecuteCommand reports as a failure.
        /// </summary>
        public SQLCommandResult ExecuteDeleteCommand(string tableName,string idFieldName,long id) {
            var query = string.Format("DELETE FROM {0} WHERE {1}={2}", tableName,idFieldName,id);
            return ExecuteCommand(query);
        }
        /// <summary>
        /// Zero ids returns success without touching the database, and one id goes to the single-id
        /// overload. Larger arrays build an IN list, so {3,8} gives DELETE FROM T WHERE Id IN
        /// (3,8). A null array throws at ids.Length.
        /// </summary>
        public SQLCommandResult ExecuteDeleteCommand(string tableName, string idFieldName, long[] ids) {
            if(ids.Length == 0)
                return new SQLCommandResult(true,"Well, no id was passed for deletion!");
            else if(ids.Length == 1)
                return ExecuteDeleteCommand(tableName, idFieldName, ids[0]);
            else {
                var query = string.Format("DELETE FROM {0} WHERE {1} IN ({2})", tableName, idFieldName,string.Join(",",ids));
                return ExecuteCommand(query);
            }
        }
        /// <summary>
        /// The invariant culture keeps separators fixed whatever the thread culture is. The pattern
        /// matches the ODBC canonical style 120 that getSqlValue passes to convert.
        /// </summary>
        public static string ConvertToSQLDateTimeString(DateTime dateTime) {
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the property by reflection; the null index argument works only for non-indexed
        /// properties.
        /// </summary>
        private static string getSqlValue<T>(PropertyInfo property, T valueObj) {
            return getSqlValue(property.GetValue(valueObj, null));
        }
        /// <summary>
        /// Picks the literal by runtime type name. Int32 and Int64 are emitted as bare text,
        /// Boolean as 1 or 0, and DateTime inside convert(datetime, ..., 120). Every other type,
        /// decimal and double included, is quoted with embedded single quotes doubled. Null or
        /// blank text becomes the empty-string literal '' rather than NULL.
        /// </summary>
        private static string getSqlValue(object rawValue) {
            var s = SafeObjectReader.GetString(rawValue);
            // A null value gives an empty type name, so it falls through to the last branch and
            // yields ''.
            var typName = rawValue == null ? string.Empty : rawValue.GetType().ToString();
            if (typName == "System.Int32" || typName == "System.Int64")
                return s;
            else if (typName == "System.Boolean")
                return Convert.ToBoolean(rawValue) ? "1" : "0";
            else if (typName == "System.DateTime") {
                if(string.IsNullOrWhiteSpace(s))
                    return "''";
                else
                    return string.Format("convert(datetime, '{0}', 120)", ConvertToSQLDateTimeString(Convert.ToDateTime(rawValue)));
            }
            else
                return string.IsNullOrWhiteSpace(s) ? "''" : string.Format("'{0}'", s.Replace("'", "''"));
        }
        /// <summary>
        /// Only a positive affected-row count counts as success. Zero or a negative count, for
        /// example from a statement that reports no row count, returns success false.
        /// </summary>
        public SQLCommandResult ExecuteCommand(string query) {
            try {
                // Open throws on an already-open connection, so the state is checked first.
                if (myConn.State != ConnectionState.Open)
                    myConn.Open();
                using (var myCommand = new SqlCommand(query, myConn)) {
                    var affected = myCommand.ExecuteNonQuery();
                    if(affected > 0)
                        return new SQLCommandResult(true, "Success!") { AffectedRows = affected };
                    else
                        return new SQLCommandResult(false, "The command affected 0 rows in the database.");
                }
            } catch (Exception ex) {
                return new SQLCommandResult(false, "Error from SQL Server : " + ex.Message) { EncounteredProblem = ex };
            }
        }
        /// <summary>
        /// Each dictionary key becomes a parameter named with an "@" prefix. DateTime values are
        /// typed explicitly as SqlDbType.DateTime, while other values let SqlParameter infer the
        /// type from the value. Only the first result set is returned, as a table named "result".
        /// </summary>
        public SQLReaderResult ExecuteStoredProc(string procName, Dictionary<string,object> storedProcParams = null) {
            try {

                if (myConn.State != ConnectionState.Open)
                    myConn.Open();
                using (var myCommand = new SqlCommand(procName, myConn)) {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandText = procName;
                    if(storedProcParams != null && storedProcParams.Count != 0) {
                        foreach (var aVal in storedProcParams) {
                            if (aVal.Value is DateTime) {
                                var p = myCommand.Parameters.Add(string.Format("@{0}", aVal.Key), SqlDbType.DateTime);
                                p.Value = aVal.Value;
                            }
                            else
                                myCommand.Parameters.Add(new SqlParameter(string.Format("@{0}", aVal.Key), aVal.Value));
                        }
                    }

                    var ds = new DataSet();
                    var result = new DataTable("result");

                    ds.Tables.Add(result);
                    // Load fills the pre-added "result" table from the reader, one table for the
                    // first result set.
                    using (var myReader = myCommand.ExecuteReader())
                        ds.Load(myReader, LoadOption.PreserveChanges, new[] { ds.Tables[0] });

                    var rTable = ds.Tables[0];

                    return new SQLReaderResult(true, "Success!") { ReturnedRows = rTable ?? new DataTable() };
                }
            } catch (Exception ex) {
                return new SQLReaderResult(false, "Error from SQL Server : " + ex.Message) { EncounteredProblem = ex };
            }
        }
        /// <summary>
        /// The result of ExecuteScalar is unboxed straight to T, so T must match the returned type
        /// exactly. A COUNT(*) returns an int, so T = long fails. A NULL column value (DBNull) or
        /// no rows with a value-type T also throws. All of these are caught and reported as a
        /// failed result.
        /// </summary>
        public SQLScalerResult<T> ExecuteScaler<T>(string query) {
            try {
                if (myConn.State != ConnectionState.Open)
                    myConn.Open();
                using (var myCommand = new SqlCommand(query, myConn)) {
                    var result = myCommand.ExecuteScalar();                    
                    return new SQLScalerResult<T>(true, "Success!") { ScalurResult = (T)result };
                }
            } catch (Exception ex) {
                return new SQLScalerResult<T>(false, "Error from SQL Server : " + ex.Message) { EncounteredProblem = ex };
            }
        }
        /// <summary>
        /// Same loading steps as ExecuteStoredProc, but for plain query text with no parameters.
        /// </summary>
        public SQLReaderResult ExecuteReaderQuery(string query) {
            try {
                if (myConn.State != ConnectionState.Open)
                    myConn.Open();
                using (var myCommand = new SqlCommand(query, myConn)) {
                    var ds = new DataSet();
                    var result = new DataTable("result");

                    ds.Tables.Add(result);
                    using (var myReader = myCommand.ExecuteReader())
                        ds.Load(myReader, LoadOption.PreserveChanges, new[] { ds.Tables[0] });

                    var rTable = ds.Tables[0];

                    return new SQLReaderResult(true, "Success!") { ReturnedRows = rTable ?? new DataTable() };
                }
            } catch (Exception ex) {
                return new SQLReaderResult(false, string.Format("Error from SQL Server : {0}", ex.Message)) { EncounteredProblem = ex };
            }
        }
        /// <summary>
        /// AffectedRows is set only on success; failures leave it at 0.
        /// </summary>
        public class SQLCommandResult : TaskResult {
            public SQLCommandResult(bool success,string message) : base(success,message) { }
            public int AffectedRows { get;set; }
        }
        /// <summary>
        /// On failure ScalurResult stays default(T).
        /// </summary>
        public class SQLScalerResult<T> : TaskResult {
            public SQLScalerResult(bool success, string message) : base(success, message) { }
            public T ScalurResult { get; set; }
        }
        /// <summary>
        /// On failure ReturnedRows stays null.
        /// </summary>
        public class SQLReaderResult : TaskResult {
            public SQLReaderResult(bool success, string message) : base(success, message) { }
            public DataTable ReturnedRows { get; set; }
        }

        /// <summary>
        /// Closes the connection only if it is open, then disposes it; the instance is not meant to
        /// run further queries afterwards.
        /// </summary>
        public void Dispose() {
            if(myConn.State == ConnectionState.Open)
                myConn.Close();

            myConn.Dispose();
        }
    }
}
