using System;
using System.Collections.Generic;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using System.Data.SQLite;
using QuadeTia.Vocab.Framework_Extensions;
using QuadeTia.Vocab.Domain.Repositories;

namespace QuadeTia.Vocab.DAL
{
    public class DBMManager : IDbManager
    {
        readonly string ConnectionString;

        public static string GetSQLConnectionString(string dbFilePath)
        {
            return string.Format("Data Source={0};Version=3;", dbFilePath);
        }

        public DBMManager(string dbFilePath)
        {
            this.ConnectionString=GetSQLConnectionString(dbFilePath);
        }

        /// <summary>
        /// Failures are returned as a false TaskResult with the exception message, never thrown.
        /// </summary>
        public TaskResult VacuumDatabase()
        {
            try
            {
                ExecuteNonQuery("VACUUM");
                return new TaskResult(true, "Successfully executed VACUMM Command");
            }
            catch (Exception exc)
            {
                return new TaskResult(false,"Error executing VACUUM Command. "+exc.Message);
            }
        }

        /// <summary>
        /// Creates the folder and a new, empty database file at dbFilePath from the embedded
        /// Schema.sql. An existing database is left as it is and reported as a failure.
        /// </summary>
        public static TaskResult CreateDatabase(string dbFilePath)
        {
            try
            {
                if (System.IO.File.Exists(dbFilePath))
                    return new TaskResult(false, "The database file already exists: " + dbFilePath);
                string folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(dbFilePath));
                System.IO.Directory.CreateDirectory(folder);
                string schema;
                using (var stream = typeof(DBMManager).Assembly.GetManifestResourceStream("QuadeTia.Vocab.DAL.Schema.sql"))
                using (var reader = new System.IO.StreamReader(stream))
                    schema = reader.ReadToEnd();
                new DBMManager(dbFilePath).ExecuteNonQuery(schema);
                return new TaskResult(true, "Created the database " + dbFilePath);
            }
            catch (Exception exc)
            {
                return new TaskResult(false, "Error creating the database. " + exc.Message);
            }
        }

        private void ExecuteNonQuery(string sql)
        {
            using (SQLiteConnection aConn = new SQLiteConnection(ConnectionString))
            {
                aConn.Open();

                using (SQLiteCommand aCommand = new SQLiteCommand(aConn))
                {
                    aCommand.CommandText = sql;
                    aCommand.ExecuteNonQuery();
                }
                aConn.Close();
            }
        }

        /// <summary>
        /// Null input becomes an empty string; the result is never longer than length characters.
        /// </summary>
        public static string PrepareStringForSQLQuery(string str, int length)
        {
            string aStr = str ?? "";
            // Quotes are doubled before truncation, so length limits the escaped text, not the
            // input.
            aStr = aStr.Replace("'", "''");
            if (aStr.Length > length)
                aStr = aStr.Substring(0, length);
            // Truncating can cut a doubled quote in half, leaving an odd run of trailing quotes; its
            // last quote is dropped to keep the result from ending in an unpaired quote. Example:
            // "ab'" with length 3 becomes "ab''", is cut to "ab'", then trimmed to "ab".
            if ((aStr.Length - aStr.TrimEnd('\'').Length) % 2 == 1) aStr = aStr.Remove(aStr.Length - 1);
            return aStr;
        }
    }
}
