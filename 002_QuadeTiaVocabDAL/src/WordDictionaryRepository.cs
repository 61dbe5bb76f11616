/*
 * Stores and reads vocabulary entries in a SQLite table named dictionary. Each SQL statement is
 * built as text, with values placed inline between single quotes. Each database call opens its own
 * connection from the connection string that the constructor derives from a database path, runs
 * one or two commands, and closes it, so no connection state is shared between calls. Write
 * methods report their outcome through TaskResult and turn exceptions into a false result. The
 * word count returns -1 on failure, and the other reads rethrow. Full-row searches share their
 * row-to-entity mapping through searchDictionary.
 */
namespace QuadeTia.Vocab.DAL
{
    #region --- usings ---
    using System.Linq;
    using QuadeTia.Vocab.Domain.BOs;
    #endregion

    /// <summary>
    /// Implements the domain repository interface; IDisposable is declared, but no resource is held
    /// between calls.
    /// </summary>
    public class WordDictionaryRepository : Domain.Repositories.IWordDictionaryRepository, System.IDisposable
    {
        #region --- .ctor ---
        /// <summary>
        /// Only the connection string is kept; no connection is opened here, so the database is
        /// first touched when a method calls Open.
        /// </summary>
        public WordDictionaryRepository(string dbPath)
        {
            this.ConnectionString = DBMManager.GetSQLConnectionString(dbPath);
        }
        #endregion

        #region --- methods ---
        /// <summary>
        /// Cleans and limits the fields, counts rows that already have the cleaned word, then
        /// inserts one row on the same connection. A blank word, a null explanation, an existing
        /// word or any exception gives a false TaskResult. Otherwise the result is true with the
        /// inserted row count in its message. Example: Word "don't" becomes "dont", and both the
        /// existence check and the insert use "dont".
        /// </summary>
        public Domain.BOs.DTOs.TaskResult
            AddNewDictionaryWord(Domain
                                     .BOs
                                     .Entities
                                     .DictionaryWord wordToAdd)
        {
            // Whitespace-only words are rejected before quotes are stripped, so a word made only
            // of quotes, such as "''", passes this check and becomes empty after Replace.
            if (string.IsNullOrWhiteSpace(wordToAdd.Word))
                return new Domain.BOs.DTOs.TaskResult(false, "Word cannot be null/empty");

            // Single quotes are removed rather than doubled because the value is placed between
            // quotes in the SQL text; the result is then cut to its first 50 characters.
            var word = wordToAdd.Word.Replace("'", "");

            if (word.Length > 50)
                word = word.Substring(0, 50);

            // A null PartsOfSpeech becomes empty. Here truncation to 50 happens before quote
            // stripping, the reverse of Word, so a 50-character value holding two quotes ends at
            // 48 characters.
            var parts_of_speech = wordToAdd.PartsOfSpeech ?? "";

            if (parts_of_speech.Length > 50) parts_of_speech = parts_of_speech.Substring(0, 50);
            parts_of_speech = parts_of_speech.Replace("'", "");

            var explanation = wordToAdd.Explanation;

            // Only null is rejected here; an empty explanation continues to the insert.
            if (explanation == null)
                return new Domain.BOs.DTOs.TaskResult(false, "Explanation/Meaning cannot be null/empty");

            explanation = DBMManager.PrepareStringForSQLQuery(explanation, 255);

            // ExampleSentence is passed to the helper without a null check, with the same 255
            // limit as the explanation.
            var example_sentence = DBMManager.PrepareStringForSQLQuery(
                wordToAdd.ExampleSentence, 255);

            // The keys must match the dictionary table's column names. Flags are stored as the
            // text "1" or "0", which is the form the filters in GenerateQuestions and
            // SearchDictionaryForMemorizer compare against.
            var insertionRule = new
                                System.Collections
                                      .Generic
                                      .Dictionary<string, string>
            {
                {"Word", word},
                {"PartsOfSpeech", parts_of_speech},
                {"Explanation", explanation},
                {"ExampleSentence", example_sentence},
                {"IsLearned", wordToAdd.IsLearned ? "1" : "0"},
                {"IsFavourite", wordToAdd.IsFavourite ? "1" : "0"},
                {"IsIgnored", wordToAdd.IsIgnored ? "1" : "0"}
            };

            string query_columns = string.Empty, query_columns_values = string.Empty;

            // Columns and values are appended in the same pass, so they stay paired in matching
            // order whatever order the dictionary enumerates. Example: two entries give " Word,
            // PartsOfSpeech" and " 'dont', 'verb'".
            foreach (var pair in insertionRule)
            {
                query_columns += string.Format(" {0},", pair.Key);
                query_columns_values += string.Format(" '{0}',", pair.Value);
            }

            // The map always has seven entries, so both strings end in a comma that this cut
            // removes.
            query_columns = query_columns.Substring(0, query_columns.Length - 1);
            query_columns_values = query_columns_values.Substring(0, query_columns_values.Length - 1);

            int affectedRows;

            try
            {
                using (var cnn
                    = new System.Data.SQLite.SQLiteConnection(ConnectionString))
                {
                    cnn.Open();

                    // The check uses the cleaned word, so it matches the value an earlier insert
                    // stored.
                    var selectQuery =
                        string.Format(
                            "SELECT COUNT(*) FROM dictionary WHERE Word='{0}'",
                            word);

                    using (var cmd =
                        new System.Data.SQLite.SQLiteCommand(
                            selectQuery, cnn))
                    {
                        // Returning from inside the using blocks still disposes the command and
                        // the connection.
                        if (Framework_Extensions.SafeObjectReader
                            .GetInt32(cmd.ExecuteScalar()) > 0)
                            return new Domain.BOs.DTOs.TaskResult(false,
                            string.Format("The Word '{0}' already exists.", word));
                    }

                    var insertQuery = string.Format(
                        "insert into dictionary ({0}) values({1});",
                        query_columns,
                        query_columns_values);

                    using (var cmd =
                        new System.Data.SQLite.SQLiteCommand(
                            insertQuery, cnn))
                    {
                        // affectedRows is the count the insert reports, and it is carried into the
                        // success message.
                        affectedRows = cmd.ExecuteNonQuery();
                    }

                    cnn.Close();
                }

                return new Domain.BOs
                                 .DTOs
                                 .TaskResult(true, string.Format(
                                     "Total {0} rows inserted successfully!", affectedRows));
            }
            catch (System.Exception ex)
            {
                // A failure at any step, including Open, the count or the insert, becomes a false
                // result that keeps only the exception message.
                return new Domain.BOs
                                 .DTOs
                                 .TaskResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Applies the same cleaning as AddNewDictionaryWord, then sets every column of the row
        /// whose Word equals the cleaned word. Because Word is both a SET value and the WHERE key,
        /// this cannot rename an entry. A word with no matching row still returns true, with "Total
        /// 0 rows updated".
        /// </summary>
        public Domain.BOs.DTOs.TaskResult
            UpdateDictionaryWord(Domain
                                     .BOs
                                     .Entities
                                     .DictionaryWord wordToUpdate)
        {
            var word = wordToUpdate.Word;

            if (string.IsNullOrWhiteSpace(word))
                return new Domain.BOs.DTOs.TaskResult(false, "Word cannot be null/empty");

            word = wordToUpdate.Word.Replace("'", "");

            if (word.Length > 50)
                word = word.Substring(0, 50);

            var parts_of_speech = wordToUpdate.PartsOfSpeech ?? "";

            if (parts_of_speech.Length > 50) parts_of_speech = parts_of_speech.Substring(0, 50);
            parts_of_speech = parts_of_speech.Replace("'", "");

            var explanation = wordToUpdate.Explanation;

            if (explanation == null)
                return new Domain.BOs.DTOs.TaskResult(false, "Explanation/Meaning cannot be null/empty");

            explanation = DBMManager.PrepareStringForSQLQuery(explanation, 255);

            var example_sentence = DBMManager.PrepareStringForSQLQuery(
                wordToUpdate.ExampleSentence, 255);

            var updationRule = new
                                System.Collections
                                      .Generic
                                      .Dictionary<string, string>
            {
                {"Word", word},
                {"PartsOfSpeech", parts_of_speech},
                {"Explanation", explanation},
                {"ExampleSentence", example_sentence},
                {"IsLearned", wordToUpdate.IsLearned ? "1" : "0"},
                {"IsFavourite", wordToUpdate.IsFavourite ? "1" : "0"},
                {"IsIgnored", wordToUpdate.IsIgnored ? "1" : "0"}
            };

            string updateRuleQuery = "";

            // The rule always has seven entries, so this branch always runs. Aggregate builds "
            // Word = 'dont', PartsOfSpeech = 'verb', ...", and the trailing comma is then removed.
            if (updationRule.Count >= 1)
            {
                updateRuleQuery =
                    updationRule.Aggregate(updateRuleQuery, (current, val) =>
                        current + string.Format(" {0} = '{1}',", val.Key, val.Value));
                updateRuleQuery = updateRuleQuery.Substring(0, updateRuleQuery.Length - 1);
            }

            int affectedRows;

            try
            {
                using (var cnn
                    = new System.Data.SQLite.SQLiteConnection(ConnectionString))
                {
                    cnn.Open();

                    // The WHERE value is the cleaned word, so an input of "don't" updates the row
                    // stored as "dont".
                    var query = string.Format(
                        "update dictionary set {0} where Word='{1}';",
                        updateRuleQuery,
                        word);

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(query, cnn))
                    {
                        affectedRows = cmd.ExecuteNonQuery();
                    }

                    cnn.Close();
                }

                return new Domain.BOs
                                 .DTOs
                                 .TaskResult(true, string.Format(
                                     "Total {0} rows updated successfully.", affectedRows));
            }
            catch (System.Exception ex)
            {
                return new Domain.BOs
                                 .DTOs
                                 .TaskResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Strips quotes the same way AddNewDictionaryWord does, so "don't" is looked up as "dont".
        /// Any exception, including from a null word, is rethrown as a plain Exception that carries
        /// only the message.
        /// </summary>
        public bool IsWordAlreadyExist(string word)
        {
            try
            {
                int count;
                using (var cnn = new System.Data.SQLite.SQLiteConnection(ConnectionString))
                {
                    cnn.Open();

                    var qry = string.Format(
                        "select count(*) from dictionary where Word = '{0}';",
                        word.Replace("'", ""));

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(qry, cnn))
                    {
                        count = Framework_Extensions.SafeObjectReader.GetInt32(cmd.ExecuteScalar());
                    }

                    cnn.Close();
                }

                return count > 0;
            }
            catch (System.Exception exc)
            {
                throw new System.Exception(exc.Message);
            }
        }

        /// <summary>
        /// Returns -1 on any failure, so callers must tell -1 apart from a real count of 0.
        /// </summary>
        public int GetTotalNumberOfWords()
        {
            try
            {
                int total_words = 0;

                using (var cnn = new System.Data.SQLite.SQLiteConnection(ConnectionString))
                {
                    cnn.Open();

                    const string qry = "select count(*) from dictionary;";

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(qry, cnn))
                    {
                        total_words = Framework_Extensions.SafeObjectReader.GetInt32(cmd.ExecuteScalar());
                    }

                    cnn.Close();
                }

                return total_words;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads only Word and Explanation and wraps each row in a Question whose status text
        /// starts as "Not Answered". The flags combine with AND. Example: NotLearnedOnly plus
        /// FavouritesOnly, random order and limit 10 give "select Word,Explanation from dictionary
        /// WHERE IsLearned = '0' AND IsFavourite = '1' ORDER BY RANDOM() LIMIT 10".
        /// </summary>
        public System.Collections.Generic
                     .List<Domain.BOs.Entities.Question>
            GenerateQuestions(Domain.BOs.DTOs.QuestionGenerationQuery query)
        {
            var sbQuery =
                new System.Text.StringBuilder("select Word,Explanation from dictionary");

            var whereClause = new System.Collections.Generic.List<string>();

            if (query.NotLearnedOnly)
                whereClause.Add("IsLearned = '0'");

            if (query.FavouritesOnly)
                whereClause.Add("IsFavourite = '1'");

            if (query.HideIgnored)
                whereClause.Add("IsIgnored = '0'");

            // The "" prefix turns the filter value into text, and quotes are doubled here rather
            // than stripped. The result is a prefix match: 'a' gives Word LIKE 'a%'.
            if (query.FilterSpecificAlphabet)
                whereClause.Add(string.Format(
                    "Word LIKE '{0}%'", ("" + query.TheFilteringSpecificAlphabet).Replace("'", "''")));

            // Excludes words that appear in the examWords table, so that table must exist with a
            // Word column whenever this flag is set.
            if (query.DontRepeatPreviousQuestions)
                whereClause.Add("Word NOT IN (SELECT Word FROM examWords)");

            if (whereClause.Count > 0)
                sbQuery.Append(string.Format(" WHERE {0}",
                                             string.Join(" AND ", whereClause)));

            // Any OrderBy value other than AlphabeticalOrder gives random order.
            sbQuery.Append(query.OrderBy == Domain.BOs.OrderByOption.AlphabeticalOrder
                           ? " ORDER BY Word"
                           : " ORDER BY RANDOM()");

            // LIMIT is always appended here, unlike the memorizer search, which can leave it off.
            sbQuery.AppendFormat(" LIMIT {0}", query.LimitingWords);

            var questions = new System.Collections
                                     .Generic
                                     .List<Domain.BOs.Entities.Question>();

            try
            {
                using (var cnn
                    = new System.Data.SQLite.SQLiteConnection(ConnectionString))
                {
                    cnn.Open();

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(sbQuery.ToString(), cnn))
                    {
                        using (var dr = cmd.ExecuteReader())
                        {
                            // With no matching rows, the loop is skipped and an empty list is
                            // returned.
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    var question = new Domain.BOs.Entities.Question(
                                        Framework_Extensions.SafeObjectReader.GetString(dr["Word"]),
                                        Framework_Extensions.SafeObjectReader.GetString(dr["Explanation"]),
                                        "Not Answered");
                                    questions.Add(question);
                                }
                            }

                            dr.Close();
                        }
                    }

                    cnn.Close();
                }
            }
            catch (System.Exception exc)
            {
                // Rethrowing as a new Exception keeps only the message text.
                throw new System.Exception(exc.Message);
            }

            return questions;
        }

        /// <summary>
        /// Picks up to numberOfChoices distinct, non-empty explanations that differ from
        /// correctAnswer, in random order. If the table holds fewer, the array is shorter: asking
        /// for 3 when only 2 other explanations exist returns 2.
        /// </summary>
        public string[] GetWrongChoicesForExam(int numberOfChoices, string correctAnswer)
        {
            var wrongChoices = new System.Collections.Generic.List<string>();

            try
            {
                using (var cnn
                    = new System.Data.SQLite.SQLiteConnection(ConnectionString))
                {
                    cnn.Open();

                    // The correct answer has its quotes doubled, so the comparison keeps any quote
                    // characters it contains. NULL explanations fail the <> '' test and are left
                    // out.
                    var query = string.Format(
                        "select DISTINCT Explanation from dictionary WHERE Explanation <> ''  AND Explanation <> '{0}' ORDER BY RANDOM() LIMIT {1}",
                        correctAnswer.Replace("'", "''"), numberOfChoices);

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(query, cnn))
                    {
                        using (var dr = cmd.ExecuteReader())
                        {
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    wrongChoices.Add(Framework_Extensions.SafeObjectReader.GetString(dr["Explanation"]));
                                }
                            }

                            dr.Close();
                        }
                    }

                    cnn.Close();
                }
            }
            catch (System.Exception exc)
            {
                throw new System.Exception(exc.Message);
            }

            return wrongChoices.ToArray();
        }

        /// <summary>
        /// LearnedOnly takes precedence: when it and NotLearnedOnly are both set, only learned
        /// words are returned. ShowUnlimitedWords omits LIMIT, so LimitingWords is ignored.
        /// </summary>
        public System.Collections.Generic.List
                     <Domain.BOs.Entities.DictionaryWord>
            SearchDictionaryForMemorizer(Domain.BOs.DTOs.MemorizerQuery query)
        {
            var sbQuery = new System.Text.StringBuilder("select * from dictionary");

            var whereClause = new System.Collections.Generic.List<string>();

            if (query.LearnedOnly)
                whereClause.Add("IsLearned = '1'");
            else if (query.NotLearnedOnly)
                whereClause.Add("IsLearned = '0'");

            if (query.FavouritesOnly)
                whereClause.Add("IsFavourite = '1'");

            if (query.HideIgnored)
                whereClause.Add("IsIgnored = '0'");

            if (query.FilterSpecificAlphabet)
                whereClause.Add(string.Format(
                    "Word LIKE '{0}%'", ("" + query.TheFilteringSpecificAlphabet).Replace("'", "''")));

            if (whereClause.Count > 0)
                sbQuery.AppendFormat(" WHERE {0}", string.Join(" AND ", whereClause));

            sbQuery.Append(query.OrderBy == Domain.BOs.OrderByOption.AlphabeticalOrder
                           ? " ORDER BY Word"
                           : " ORDER BY RANDOM()");

            if (!query.ShowUnlimitedWords)
                sbQuery.AppendFormat(" LIMIT {0}", query.LimitingWords);

            // searchDictionary maps the rows of "select *", so every dictionary column is read
            // into the entity.
            return searchDictionary(sbQuery.ToString());
        }

        /// <summary>
        /// Performs a prefix search ordered by Word, with quotes stripped the same way they were on
        /// insert. An empty string gives LIKE '%' and matches every row. A null argument throws at
        /// Replace, outside any try block.
        /// </summary>
        public System.Collections.Generic.List
                     <Domain.BOs.Entities.DictionaryWord>
            SearchDictionaryForWord(string wordStartsWith)
        {
            var query = string.Format(
                "SELECT * FROM dictionary WHERE Word LIKE '{0}%' ORDER BY Word",
                wordStartsWith.Replace("'", ""));

            return searchDictionary(query);
        }

        public System.Collections.Generic.List
                     <Domain.BOs.Entities.DictionaryWord>
            ListDictionaryWords(bool sortWords)
        {
            // Without sorting, rows come back in whatever order SQLite returns them.
            var query = string.Format("select * from dictionary{0}",
                                      sortWords ? " order by Word" : "");
            return searchDictionary(query);
        }

        /// <summary>
        /// Quotes are stripped so "don't" deletes the row stored as "dont". A word with no row
        /// still returns true, with 0 in the message.
        /// </summary>
        public Domain.BOs.DTOs.TaskResult DeleteDictionaryWord(string word)
        {
            try
            {
                int affectedRows;
                using (var cnn = new System.Data.SQLite.SQLiteConnection(ConnectionString))
                {
                    cnn.Open();

                    var qry = string.Format(
                        "delete from dictionary where Word = '{0}';",
                        word.Replace("'", ""));

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(qry, cnn))
                    {
                        affectedRows = cmd.ExecuteNonQuery();
                    }

                    cnn.Close();
                }

                return new Domain.BOs
                                 .DTOs
                                 .TaskResult(true, string.Format(
                                     "Total {0} rows deleted successfully.", affectedRows));
            }
            catch (System.Exception ex)
            {
                return new Domain.BOs
                                 .DTOs
                                 .TaskResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Removes every row in the dictionary table. Unlike the other write methods, a failed
        /// result also carries the exception in EncounteredProblem.
        /// </summary>
        public Domain.BOs.DTOs.TaskResult ClearDictionaryWords()
        {
            try
            {
                int affectedRows;
                using (var cnn = new System.Data.SQLite.SQLiteConnection(ConnectionString))
                {
                    cnn.Open();

                    const string qry = "delete from dictionary;";

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(qry, cnn))
                    {
                        affectedRows = cmd.ExecuteNonQuery();
                    }

                    cnn.Close();
                }

                return new Domain.BOs
                                 .DTOs
                                 .TaskResult(true, string.Format(
                                     "Total {0} rows deleted", affectedRows));
            }
            catch (System.Exception ex)
            {
                return new Domain.BOs
                                 .DTOs
                                 .TaskResult(false, ex.Message)
                {
                    EncounteredProblem = ex
                };
            }
        }

        /// <summary>
        /// Returns null when no row matches. The loop breaks after the first row, so at most one
        /// row is mapped.
        /// </summary>
        public Domain.BOs.Entities.DictionaryWord GetDictionaryWord(string word)
        {
            Domain.BOs.Entities.DictionaryWord dictionaryWord = null;

            try
            {
                using (var cnn = new System.Data.SQLite.SQLiteConnection(ConnectionString))
                {
                    cnn.Open();

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(
                        string.Format("select * from dictionary where Word ='{0}'",
                                      word.Replace("'", "")), cnn))
                    {
                        using (var dr = cmd.ExecuteReader())
                        {
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    dictionaryWord
                                        = new Domain.BOs.Entities.DictionaryWord
                                      {
                                          Word = Framework_Extensions.SafeObjectReader.GetString(dr["Word"]),
                                          PartsOfSpeech = Framework_Extensions.SafeObjectReader.GetString(dr["PartsOfSpeech"]),
                                          Explanation = Framework_Extensions.SafeObjectReader.GetString(dr["Explanation"]),
                                          ExampleSentence = Framework_Extensions.SafeObjectReader.GetString(dr["ExampleSentence"]),
                                          IsLearned = Framework_Extensions.SafeObjectReader.GetBoolean(dr["IsLearned"]),
                                          IsFavourite = Framework_Extensions.SafeObjectReader.GetBoolean(dr["IsFavourite"]),
                                          IsIgnored = Framework_Extensions.SafeObjectReader.GetBoolean(dr["IsIgnored"])
                                      };
                                    break;
                                }
                            }

                            dr.Close();
                        }
                    }

                    cnn.Close();
                }

                return dictionaryWord;
            }
            catch (System.Exception exc)
            {
                throw new System.Exception(exc.Message);
            }
        }

        /// <summary>
        /// Runs any query whose rows contain all seven columns read below. A query missing one of
        /// them fails at the reader indexer, and the error is rethrown with only its message.
        /// SearchDictionaryForMemorizer, SearchDictionaryForWord and ListDictionaryWords all depend
        /// on this mapping.
        /// </summary>
        private System.Collections.Generic.List
                     <Domain.BOs.Entities.DictionaryWord>
            searchDictionary(string query)
        {
            var words = new System.Collections
                              .Generic
                              .List<Domain.BOs.Entities.DictionaryWord>();

            try
            {
                using (var cnn = new System.Data.SQLite.SQLiteConnection(ConnectionString))
                {
                    cnn.Open();

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(query, cnn))
                    {
                        using (var dr = cmd.ExecuteReader())
                        {
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    var word = new Domain.BOs.Entities
                                                         .DictionaryWord
                                    {
                                        Word = Framework_Extensions.SafeObjectReader.GetString(dr["Word"]),
                                        PartsOfSpeech = Framework_Extensions.SafeObjectReader.GetString(dr["PartsOfSpeech"]),
                                        Explanation = Framework_Extensions.SafeObjectReader.GetString(dr["Explanation"]),
                                        ExampleSentence = Framework_Extensions.SafeObjectReader.GetString(dr["ExampleSentence"]),
                                        IsLearned = Framework_Extensions.SafeObjectReader.GetBoolean(dr["IsLearned"]),
                                        IsFavourite = Framework_Extensions.SafeObjectReader.GetBoolean(dr["IsFavourite"]),
                                        IsIgnored = Framework_Extensions.SafeObjectReader.GetBoolean(dr["IsIgnored"])
                                    };

                                    words.Add(word);
                                }
                            }

                            dr.Close();
                        }
                    }

                    cnn.Close();
                }
            }
            catch (System.Exception exc)
            {
                throw new System.Exception(exc.Message);
            }

            return words;
        }

        #endregion

        #region --- properties & fields ---
        /// <summary>
        /// Set only by the constructor and read by every method that opens a connection.
        /// </summary>
        string ConnectionString { get; set; }
        #endregion

        #region --- implements : IDisposable ---

        /// <summary>
        /// Nothing needs releasing, because each method disposes its own connection before
        /// returning.
        /// </summary>
        public void Dispose()
        {
            //do nothing
        }
        #endregion
    }
}
