/*
 * Checks the T-SQL text built from an object's properties. Insert and update statements take the
 * object's simple properties, minus the excluded names. Values are written by type: strings quoted
 * with apostrophes doubled, null as '', booleans as 1, dates through convert style 120. An update
 * with no usable key, or with nothing left to write, gives null. The execute calls must report
 * failure through their TaskResult when the server cannot be reached.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using Xunit;

namespace QuadeTia.Business.FrameworkExtensions.Tests
{
    public class TSQLUtilTests
    {
        class Word
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Note { get; set; }
            public string[] Tags { get; set; }
        }

        /// <summary>
        /// Shared by the query tests. The apostrophe in Name tests quoting and the null Note tests
        /// empty-string output. Tags is an array, so it never appears in the expected statements.
        /// </summary>
        static readonly Word Row = new Word { Id = 5, Name = "O'Brien", Note = null, Tags = new[] { "x" } };

        class Entry
        {
            public int Id { get; set; }
            public bool Active { get; set; }
            public DateTime Added { get; set; }
        }

        [Fact]
        public void InsertAndUpdateQueriesTakeTheSimplePropertiesButTheExcludedOnes()
        {
            // Id is excluded, so only Name and Note are written. The apostrophe is doubled, giving
            // 'O''Brien'.
            Assert.Equal("INSERT INTO Words (Name,Note) VALUES ('O''Brien','')", TSQLUtil.GenerateInsertQuery("Words", Row, new[] { "Id" }));
            // The numeric key value 5 is written without quotes.
            Assert.Equal("UPDATE Words SET Name='O''Brien',Note='' WHERE Id=5", TSQLUtil.GenerateUpdateQuery("Words", Row, new[] { "Id" }, "Id", 5));
        }

        [Fact]
        public void QueryRulesForTheWhereValueAndNothingLeftToWrite()
        {
            // A boolean key value is written as 1.
            Assert.Equal("UPDATE Words SET Name='O''Brien' WHERE Active=1", TSQLUtil.GenerateUpdateQuery("Words", Row, new[] { "Id", "Note" }, "Active", true));
            // A string key value is quoted, with its apostrophe doubled in the same way as a
            // column value.
            Assert.Equal("UPDATE Words SET Note='' WHERE Name='it''s'", TSQLUtil.GenerateUpdateQuery("Words", Row, new[] { "Id", "Name" }, "Name", "it's"));
            // no determining field or value: no statement, never an update of every row
            Assert.Null(TSQLUtil.GenerateUpdateQuery("Words", Row, new[] { "Id", "Name" }, "Id", null));
            Assert.Null(TSQLUtil.GenerateUpdateQuery("Words", Row, new[] { "Id", "Name" }, "Id", " "));
            Assert.Null(TSQLUtil.GenerateUpdateQuery("Words", Row, new[] { "Id", "Name" }, null, 5));
            // With no exclusion list, Id is written as well.
            Assert.StartsWith("INSERT INTO Words (Id,Name,Note) VALUES (", TSQLUtil.GenerateInsertQuery("Words", Row, null));
            // Excluding every simple property leaves nothing to insert, so the result is null
            // rather than an empty column list.
            Assert.Null(TSQLUtil.GenerateInsertQuery("Words", Row, new[] { "Id", "Name", "Note" }));
            Assert.Null(TSQLUtil.GenerateUpdateQuery("Words", Row, new[] { "Id", "Name", "Note" }, "Id", 5));
            // Uses a 24-hour clock with zero-padded fields, so 1:05:09 pm becomes 13:05:09.
            Assert.Equal("2024-02-29 13:05:09", TSQLUtil.ConvertToSQLDateTimeString(new DateTime(2024, 2, 29, 13, 5, 9)));
        }

        [Fact]
        public void ValuesAreWrittenByTheirTypeWhateverTheCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            // Switches to a culture whose date, time and number formats differ from the expected
            // text. The output must not change with it.
            CultureInfo.CurrentCulture = new CultureInfo("fi-FI");
            try
            {
                var entry = new Entry { Id = 5, Active = true, Added = new DateTime(2024, 2, 29, 13, 5, 9) };
                // Style 120 is the SQL Server yyyy-mm-dd hh:mi:ss format, so the text reads back
                // as the same datetime. The bool is written as 1.
                Assert.Equal("INSERT INTO Entries (Id,Active,Added) VALUES (5,1,convert(datetime, '2024-02-29 13:05:09', 120))",
                    TSQLUtil.GenerateInsertQuery("Entries", entry, null));
                Assert.Equal("UPDATE Entries SET Active=1,Added=convert(datetime, '2024-02-29 13:05:09', 120) WHERE Added=convert(datetime, '2024-02-29 13:05:09', 120)",
                    TSQLUtil.GenerateUpdateQuery("Entries", entry, new[] { "Id" }, "Added", entry.Added));
            }
            finally
            {
                // Restores the culture so that later tests run under the one they started with.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ExecuteCallsGiveTheirFailureResultWhenNoServerAnswers()
        {
            // no SQL Server runs here
            using (var sql = new TSQLUtil("Data Source=127.0.0.1;Initial Catalog=Vocab;User ID=sa;Password=x;Connect Timeout=3"))
            {
                // Each of these calls must return a failed TaskResult instead of throwing, even
                // though none can connect.
                var results = new TaskResult[]
                {
                    sql.ExecuteCommand("DELETE FROM Words"),
                    sql.ExecuteDeleteCommand("Words", "Id", 5),
                    sql.ExecuteDeleteCommand("Words", "Id", new long[] { 5, 6 }),
                    sql.ExecuteReaderQuery("SELECT * FROM Words"),
                    sql.ExecuteStoredProc("GetWords", new Dictionary<string, object> { { "from", DateTime.Now }, { "name", "x" } }),
                    sql.ExecuteScaler<int>("SELECT COUNT(*) FROM Words"),
                };
                foreach (var r in results)
                {
                    Assert.False(r.Success);
                    Assert.StartsWith("Error from SQL Server : ", r.Message);
                    Assert.NotNull(r.EncounteredProblem);
                }
                // An empty id list succeeds even though no server answers.
                var none = sql.ExecuteDeleteCommand("Words", "Id", new long[0]);
                Assert.True(none.Success);
            }
        }
    }
}
