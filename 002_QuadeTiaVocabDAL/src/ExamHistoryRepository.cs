/*
 * Stores and reads exam results in a SQLite database: one examHistory row per exam, plus one
 * examWords row per tested word, linked by the exam's ID. The exam flow can also set or clear the
 * IsLearned flag in the dictionary table. Every method opens its own short-lived connection from
 * the stored connection string, so nothing is shared between calls except the database file. The
 * writing and deleting methods run all their statements in one transaction and report success or
 * failure as a TaskResult instead of throwing. The list methods rethrow failures, and
 * GetLatestExamResult returns null on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuadeTia.Vocab.Domain.Repositories;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using QuadeTia.Vocab.Domain.BOs.Entities;
using System.Data.SQLite;
using QuadeTia.Vocab.Framework_Extensions;
using System.Globalization;

namespace QuadeTia.Vocab.DAL
{
    public class ExamHistoryRepository : IExamHistoryRepository
    {
        /// <summary>
        /// Built once from the database path in the constructor, in the form "Data
        /// Source=&lt;path&gt;;Version=3;", and used for each new connection.
        /// </summary>
        private string ConnectionString { get; set; }
        public ExamHistoryRepository(string dbPath)
        {
            this.ConnectionString = DBMManager.GetSQLConnectionString(dbPath);
        }

        /// <summary>
        /// Records one finished exam atomically. It can first update the learned flags, then count
        /// the learned words, insert the history row, and insert one examWords row per tested word.
        /// Any failure rolls all of these back together. The returned message reports the summed
        /// row count of every UPDATE and INSERT.
        /// </summary>
        public TaskResult AddNewHistory(ExamHistory historyToAdd,
            IEnumerable<string> testedWords,
            IEnumerable<string> correctAnsweredWords,
            IEnumerable<string> wrongAnsweredWords,
            bool updateLearnedStatus)
        {
            try
            {
                // Accumulates the counts from every UPDATE and INSERT below, so it can exceed the
                // number of inserted rows.
                int affectedRows = 0;
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    conn.Open();
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        try
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand(conn))
                            {
                                // Every statement below reuses this command, so they all run
                                // inside the one transaction.
                                cmd.Transaction = transaction;

                                #region update Learned Records
                                // When false, the answered-word lists are not read, and only the
                                // history and tested words are written.
                                if (updateLearnedStatus)
                                {
                                    //update Correct Answered Words as IsLearned=1
                                    cmd.CommandText = String.Format("UPDATE dictionary SET IsLearned=1 WHERE Word IN ({0})",
                                         String.Join(",", correctAnsweredWords.Select(x => String.Format("'{0}'",
                                        x.Replace("'", "")))));
                                    // Words are embedded as quoted literals with all single quotes
                                    // removed, so "don't" is matched as 'dont'.
                                    affectedRows += cmd.ExecuteNonQuery();

                                    //update Wrong Answered Words as IsLearned=0
                                    cmd.CommandText = String.Format("UPDATE dictionary SET IsLearned=0 WHERE Word IN ({0})",
                                         String.Join(",", wrongAnsweredWords.Select(x => String.Format("'{0}'",
                                        x.Replace("'", "")))));
                                    // Runs after the correct-answer update, so a word that appears
                                    // in both lists ends up with IsLearned=0.
                                    affectedRows += cmd.ExecuteNonQuery();
                                }
                                #endregion
                                #region Update HistoryRecord.LearnedWordCount
                                //calculate LearnedWordCount
                                cmd.CommandText = "SELECT Count(*) FROM dictionary WHERE IsLearned=1";
                                // The count runs on the same connection inside the open
                                // transaction, so it already includes the flag changes made above.
                                int learnedWordCount = cmd.ExecuteScalar().GetInt32();
                                // The caller's object is updated here, before the insert, and
                                // keeps this value even if a later step fails and is rolled back.
                                historyToAdd.LearnedWordCount = learnedWordCount;
                                #endregion

                                // All values are bound as strings. The date is formatted as
                                // "yyyy-MM-dd HH:mm:ss", and the numbers use the invariant culture
                                // so decimal separators do not depend on the machine's locale.
                                var parameters = new Dictionary<string, string> 
                                {
                                    { "ExamDate", historyToAdd.ExamDate.ToString("yyyy-MM-dd HH:mm:ss") },
                                    { "NumberCorrected", historyToAdd.NumberCorrected.ToString(CultureInfo.InvariantCulture) },
                                    { "NumberQuestioned", historyToAdd.NumberQuestioned.ToString(CultureInfo.InvariantCulture) },
                                    { "ResultHTML", historyToAdd.ResultHTML },
                                    { "Scored", historyToAdd.Scored.ToString(CultureInfo.InvariantCulture) },
                                    { "LearnedWordCount", learnedWordCount.ToString(CultureInfo.InvariantCulture) }
                                };
                                string parameterNames = "";
                                string parameterValues = "";
                                foreach (var item in parameters)
                                {
                                    // Each name is written with a leading space and a trailing
                                    // comma, e.g. " ExamDate, NumberCorrected," for the first two
                                    // keys. The matching value list is " @ExamDate,
                                    // @NumberCorrected,".
                                    parameterNames += string.Format(" {0},", item.Key);
                                    parameterValues += string.Format(" @{0},", item.Key);
                                    // A null value, such as a missing ResultHTML, is stored as an
                                    // empty string.
                                    cmd.Parameters.AddWithValue("@" + item.Key, item.Value ?? "");
                                }
                                // Drops the trailing comma from both lists. This assumes the
                                // dictionary is non-empty, which holds because its six entries are
                                // fixed above.
                                parameterNames = parameterNames.Substring(0, parameterNames.Length - 1);
                                parameterValues = parameterValues.Substring(0, parameterValues.Length - 1);

                                cmd.CommandText = string.Format("INSERT INTO examHistory ({0}) values({1});", parameterNames, parameterValues);
                                affectedRows += cmd.ExecuteNonQuery();
                                // Cleared so the six history parameters are not carried into the
                                // statements that follow on this command.
                                cmd.Parameters.Clear();

                                // Returns the rowid of the examHistory row just inserted on this
                                // connection. It becomes the ExamID of each tested word.
                                cmd.CommandText = "SELECT last_insert_rowid()";
                                Object lastInsertedRowID = cmd.ExecuteScalar();

                                string[] arrTestedWords = testedWords.ToArray();
                                for (int i = 0; i < arrTestedWords.Length; i++)
                                {
                                    // The exam ID is written into the SQL text as a number, while
                                    // the word itself is bound as a parameter. A null word is
                                    // stored as an empty string.
                                    cmd.CommandText = String.Format("INSERT INTO examWords(ExamID, Word) VALUES ({0},@Word)", lastInsertedRowID.GetInt64());
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@Word", arrTestedWords[i] ?? "");
                                    affectedRows += cmd.ExecuteNonQuery();
                                }
                                // Commit is reached only after every statement has succeeded. Any
                                // exception before this point leads to the rollback below.
                                transaction.Commit();
                            }
                        }
                        catch (Exception e)
                        {
                            if (transaction != null)
                            {
                                try
                                {
                                    // If the rollback itself fails with a SQLiteException, that
                                    // error's message is returned in place of the original one.
                                    transaction.Rollback();
                                }
                                catch (SQLiteException ex) { conn.Close(); return new TaskResult(false, ex.Message); }
                            }
                            conn.Close(); return new TaskResult(false, e.Message);
                        }
                    }
                    conn.Close();
                }

                return new TaskResult(true, String.Format("Total {0} rows inserted successfully!", affectedRows));
            }
            catch (Exception exc)
            {
                // Catches failures outside the transaction, such as opening the connection or
                // starting the transaction.
                return new TaskResult(false, exc.Message);
            }

        }

        /// <summary>
        /// Deletes one exam and its tested words in one transaction. The result message reports the
        /// sum of both delete counts, e.g. one history row plus 20 word rows gives 21.
        /// </summary>
        public TaskResult DeleteHistory(long id)
        {
            try
            {
                int affectedRows = 0;
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    conn.Open();
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        try
                        {
                            // The id is a long, so formatting it into the SQL text can only
                            // produce digits and a sign.
                            string query = string.Format("delete from examHistory where ID = {0};", id);
                            using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                            {
                                cmd.Transaction = transaction;
                                affectedRows = cmd.ExecuteNonQuery();

                                // Word rows are removed by ExamID, so they go away together with
                                // their history row, or neither does if a step fails.
                                cmd.CommandText = string.Format("delete from examWords where ExamID = {0};", id);
                                affectedRows += cmd.ExecuteNonQuery();
                                transaction.Commit();
                            }
                        }
                        catch (Exception e)
                        {
                            if (transaction != null)
                            {
                                try
                                {
                                    transaction.Rollback();
                                }
                                catch (SQLiteException ex) { conn.Close(); return new TaskResult(false, ex.Message); }
                            }
                            conn.Close(); return new TaskResult(false, e.Message);
                        }
                    }
                    conn.Close();
                }
                return new TaskResult(true, string.Format("Total {0} rows deleted successfully!", affectedRows));
            }
            catch (Exception exc) { return new TaskResult(false, exc.Message); }
        }

        /// <summary>
        /// Same as DeleteHistory, but for several IDs at once, e.g. {3, 7} becomes "IN (3,7)" in
        /// both statements.
        /// </summary>
        public TaskResult DeleteHistories(long[] ids)
        {
            try
            {
                int affectedRows = 0;
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    conn.Open();
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        try
                        {
                            string query = string.Format("delete from examHistory where ID IN ({0})", string.Join<long>(",", ids));

                            using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                            {
                                cmd.Transaction = transaction;
                                affectedRows = cmd.ExecuteNonQuery();

                                cmd.CommandText = string.Format("delete from examWords where ExamID IN ({0})", string.Join<long>(",", ids));
                                affectedRows += cmd.ExecuteNonQuery();
                                transaction.Commit();
                            }
                        }
                        catch (Exception e)
                        {
                            if (transaction != null)
                            {
                                try
                                {
                                    transaction.Rollback();
                                }
                                catch (SQLiteException ex) { conn.Close(); return new TaskResult(false, ex.Message); }
                            }
                            conn.Close(); return new TaskResult(false, e.Message);
                        }
                    }
                    conn.Close();
                }
                return new TaskResult(true, string.Format("Total {0} rows deleted successfully!", affectedRows));
            }
            catch (Exception exc) { return new TaskResult(false, exc.Message); }
        }

        /// <summary>
        /// Reads every history row into a new list. With reverseOrder the newest ID comes first;
        /// otherwise no ORDER BY is given and the order is whatever SQLite returns.
        /// </summary>
        public List<ExamHistory> ListHistory(bool reverseOrder)
        {
            var list = new List<ExamHistory>();
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    conn.Open();
                    string query = string.Format("select * from examHistory{0}", reverseOrder ? " order by ID DESC" : "");

                    using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                    {

                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            // With no rows, the empty list is returned.
                            if (reader.HasRows)
                                while (reader.Read())
                                {
                                    var historyRecord = new ExamHistory()
                                    {
                                        ID = reader["ID"].GetInt64(),
                                        ExamDate = reader["ExamDate"].GetDateTime(),
                                        NumberCorrected = reader["NumberCorrected"].GetInt32(),
                                        NumberQuestioned = reader["NumberQuestioned"].GetInt32(),
                                        ResultHTML = reader["ResultHTML"].GetString(),
                                        Scored = reader["Scored"].GetDecimal(),
                                        LearnedWordCount = reader["LearnedWordCount"].GetInt32()
                                    };
                                    list.Add(historyRecord);
                                }
                            reader.Close();
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception exc)
            {
                // Rethrows with only the original message, so the caller gets a plain Exception
                // without the original type or stack trace.
                throw new Exception(exc.Message);
            }
            return list;
        }

        /// <summary>
        /// Returns the ResultHTML of the row with the highest ID. Any exception during the query or
        /// conversion is swallowed, and null is returned instead.
        /// </summary>
        public string GetLatestExamResult()
        {
            try
            {
                Object resultHTML;
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    conn.Open();
                    const string query = "select ResultHTML from examHistory order by ID DESC limit 1";
                    using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                    {
                        resultHTML = cmd.ExecuteScalar();
                    }
                    conn.Close();
                }
                return resultHTML.GetString();
            }
            catch { return null; }
        }

        /// <summary>
        /// Collects every word that has been tested in any recorded exam, with duplicates removed
        /// by DISTINCT in SQL. A failure is rethrown as a plain Exception with the original
        /// message.
        /// </summary>
        public string[] GetAllWordsThatAppearedInExam()
        {
            var list = new List<string>();
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                {
                    conn.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT DISTINCT Word FROM examWords", conn))
                    {
                        
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.HasRows)
                                while (reader.Read())
                                {
                                    list.Add(reader["Word"].GetString());
                                }
                            reader.Close();
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            return list.ToArray();
        }
    }
}
