/*
 * Offers dictionary word operations on top of an IWordDictionaryRepository, and imports or exports
 * the whole word list as an .xls workbook using a single BackgroundWorker. The word methods mostly
 * hand off to the repository, trimming some string arguments first. The Excel entry points start
 * the worker with an ExcelAsyncTaskInput. DoWork then runs the import or the export according to
 * its work type, and each stores an ExcelImportExportCompletedEventArg in e.Result, which
 * RunWorkerCompleted raises as ExcelImportExportCompleted. Worker progress is forwarded through
 * ExcelProgressChanged. Only one import or export runs at a time, and a request made while the
 * worker is busy gets a failed completion event at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using QuadeTia.Vocab.Domain.BOs;
using QuadeTia.Vocab.Domain.BOs.AppEventArgs;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using QuadeTia.Vocab.Domain.BOs.Entities;
using QuadeTia.Vocab.Domain.Repositories;
using QuadeTia.Vocab.Domain.Services;
using QuadeTia.Vocab.Framework_Extensions;

namespace QuadeTia.Vocab.App_Services
{
    /// <summary>
    /// Keeps one worker for the lifetime of the service, so Excel jobs run one after another and
    /// never in parallel.
    /// </summary>
    public class WordDictionaryService :  IWordDictionaryService, IDisposable
    {
        private readonly IWordDictionaryRepository _dictRepository;
        /// <summary>
        /// Created in the constructor with cancellation and progress reporting enabled. Both are
        /// required, because CancelAsync and ReportProgress throw on a BackgroundWorker that has
        /// not enabled them.
        /// </summary>
        private readonly BackgroundWorker _excelWorker;
        /// <summary>
        /// Carries the job kind and the file path from RunWorkerAsync to the DoWork handler through
        /// e.Argument.
        /// </summary>
        private class ExcelAsyncTaskInput
        {
            public ExcelWorkTypes WorkType { get; set; }
            public string ExcelFilePath { get; set; }
        }

        public WordDictionaryService(IWordDictionaryRepository dictRepository)
        {
            _dictRepository = dictRepository;
            _excelWorker = new BackgroundWorker {WorkerSupportsCancellation = true, WorkerReportsProgress = true};
            // The handlers are wired once here, and the same worker and handlers serve every later
            // import and export.
            _excelWorker.ProgressChanged += _excelWorker_ProgressChanged;
            _excelWorker.DoWork += _excelWorker_DoWork;
            _excelWorker.RunWorkerCompleted += _excelWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Runs after DoWork returns, on the synchronization context captured when the job started.
        /// It relays the result that the import or export stored in e.Result, and raises the event
        /// with a null sender.
        /// </summary>
        private void _excelWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var result = (ExcelImportExportCompletedEventArg) e.Result;
            if (ExcelImportExportCompleted != null)
                ExcelImportExportCompleted(null, result);
        }

        private void _excelWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var input = (ExcelAsyncTaskInput) e.Argument;
            // Any work type other than ImportToDictionary is treated as an export.
            if (input.WorkType == ExcelWorkTypes.ImportToDictionary)
                importWordsFromExcel(input, e);
            else
                exportWordsToExcel(input, e);
        }

        /// <summary>
        /// Forwards worker progress unchanged. The sender is the worker, and UserState holds the
        /// import's time-left text or is null during an export.
        /// </summary>
        private void _excelWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (ExcelProgressChanged != null)
                ExcelProgressChanged(sender, e);
        }

        public event EventHandler<ProgressChangedEventArgs> ExcelProgressChanged;
        /// <summary>
        /// Raised once for each job that runs. It is also raised directly on the caller's thread
        /// when a job is refused because the worker is busy.
        /// </summary>
        public event EventHandler<ExcelImportExportCompletedEventArg> ExcelImportExportCompleted;
        public List<DictionaryWord> ListDictionaryWords(bool sortByWord)
        {
            return _dictRepository.ListDictionaryWords(sortByWord);
        }

        public List<DictionaryWord> SearchDictionaryForMemorizer(MemorizerQuery query)
        {
            return _dictRepository.SearchDictionaryForMemorizer(query);
        }

        /// <summary>
        /// wordStartsWith must not be null because it is trimmed before the repository call, so
        /// surrounding spaces never reach the prefix search.
        /// </summary>
        public List<DictionaryWord> SearchDictionaryForWord(string wordStartsWith)
        {
            return _dictRepository.SearchDictionaryForWord(wordStartsWith.Trim());
        }

        /// <summary>
        /// The word is trimmed so that it matches the trimmed form stored by InsertNewWord and by
        /// the import.
        /// </summary>
        public TaskResult DeleteWord(string word)
        {
            return _dictRepository.DeleteDictionaryWord(word.Trim());
        }

        public TaskResult DeleteAllWords()
        {
            return _dictRepository.ClearDictionaryWords();
        }

        /// <summary>
        /// Only the word is checked for blank input. The other three strings must not be null
        /// because each is trimmed. All four are stored trimmed, so " run " is saved as "run".
        /// </summary>
        public TaskResult InsertNewWord(string word, string partsOfSpeech, string explanation, string exampleSentence, bool learned = false, bool ignored = false, bool favourite = false)
        {
            if (string.IsNullOrWhiteSpace(word))
                return new TaskResult(false, "Word cannot be null or empty");

            var newWord = new DictionaryWord
            {
                Word = word.Trim(),
                Explanation = explanation.Trim(),
                PartsOfSpeech = partsOfSpeech.Trim(),
                ExampleSentence = exampleSentence.Trim(),
                IsLearned = learned,
                IsIgnored = ignored,
                IsFavourite = favourite
            };

            return _dictRepository.AddNewDictionaryWord(newWord);
        }

        /// <summary>
        /// Checks and edits the caller's object in place. Word must not be blank and is passed on
        /// unchanged, while the other three text fields are trimmed and must not be null.
        /// </summary>
        public TaskResult UpdateWord(DictionaryWord wordToUpdate)
        {
            if (string.IsNullOrWhiteSpace(wordToUpdate.Word))
                return new TaskResult(false, "Word cannot be null or empty.");

            wordToUpdate.PartsOfSpeech = wordToUpdate.PartsOfSpeech.Trim();
            wordToUpdate.Explanation = wordToUpdate.Explanation.Trim();
            wordToUpdate.ExampleSentence = wordToUpdate.ExampleSentence.Trim();

            return _dictRepository.UpdateDictionaryWord(wordToUpdate);	
        }

        public Question[] GenerateQuestions(QuestionGenerationQuery query)
        {
            return _dictRepository.GenerateQuestions(query).ToArray();
        }

        public int GetTotalNumberOfWords()
        {
            return _dictRepository.GetTotalNumberOfWords();
        }

        /// <summary>
        /// Trimmed like the other single-word lookups, so a null word throws before the repository
        /// is called.
        /// </summary>
        public DictionaryWord GetDictionaryWord(string word)
        {
            return _dictRepository.GetDictionaryWord(word.Trim());
        }

        /// <summary>
        /// correctAnswer is passed on untrimmed, unlike the single-word arguments above.
        /// </summary>
        public string[] GetWrongChoicesForExam(int numberOfChoices, string correctAnswer)
        {
            return _dictRepository.GetWrongChoicesForExam(numberOfChoices, correctAnswer);
        }

        public bool IsWordAlreadyExist(string word)
        {
            return _dictRepository.IsWordAlreadyExist(word.Trim());
        }

        /// <summary>
        /// Only asks the worker to stop. The running loop checks CancellationPending before each
        /// row or word, so the current one finishes and the job still completes with a normal
        /// result.
        /// </summary>
        public void CancelExcelImportExport()
        {
            if (_excelWorker.IsBusy)
                _excelWorker.CancelAsync();
        }

        /// <summary>
        /// True while either an import or an export is running.
        /// </summary>
        public bool IsExcelImportBusy
        {
            get { return _excelWorker.IsBusy; }
        }

        /// <summary>
        /// Refuses the request instead of queuing it. RunWorkerAsync on a busy BackgroundWorker
        /// would throw, so the caller receives a failed completion event instead.
        /// </summary>
        public void ImportWordsToDictionaryFromExcelAsync(string excelFilePath)
        {
            if (_excelWorker.IsBusy)
            {
                if (ExcelImportExportCompleted != null)
                    ExcelImportExportCompleted(null, new ExcelImportExportCompletedEventArg(false, "The Excel import/export worker is busy", ExcelWorkTypes.ImportToDictionary, excelFilePath));
                return;
            }
            _excelWorker.RunWorkerAsync(new ExcelAsyncTaskInput { WorkType = ExcelWorkTypes.ImportToDictionary, ExcelFilePath = excelFilePath });
        }

        /// <summary>
        /// Follows the same busy rule as the import. The path is carried into the result event so
        /// the caller can tell which file it concerns.
        /// </summary>
        public void ExportDictionaryToExcelAsync(string excelFilePath)
        {
            if (_excelWorker.IsBusy)
            {
                if (ExcelImportExportCompleted != null)
                    ExcelImportExportCompleted(null, new ExcelImportExportCompletedEventArg(false, "The Excel import/export worker is busy", ExcelWorkTypes.ExportFromDictionary, excelFilePath));
                return;
            }
            _excelWorker.RunWorkerAsync(new ExcelAsyncTaskInput {WorkType = ExcelWorkTypes.ExportFromDictionary, ExcelFilePath = excelFilePath});
        }

        /// <summary>
        /// Disposes the repository as well as the worker, so the repository must not be used
        /// elsewhere after this service is disposed.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)_dictRepository).Dispose();
            _excelWorker.Dispose();
        }

        /// <summary>
        /// Reads the first worksheet of an .xls workbook, treats row 0 as the header and row 1
        /// onward as data, and replaces the whole dictionary with those words. Every outcome,
        /// including failures, is stored in e.Result. Exceptions outside the row loop end in the
        /// long help message at the bottom.
        /// </summary>
        private void importWordsFromExcel(ExcelAsyncTaskInput input, DoWorkEventArgs e)
        {
            try
            {
                HSSFWorkbook hssfwb;
                // The file stream is closed as soon as the workbook is loaded, and the rest of the
                // import works from memory.
                using (FileStream file = new FileStream(input.ExcelFilePath, FileMode.Open, FileAccess.Read))
                {
                    hssfwb = new HSSFWorkbook(file);
                }

                if (hssfwb.NumberOfSheets == 0)
                {
                    e.Result = new ExcelImportExportCompletedEventArg(false, "There is no WorkSheet available in the excel file.", ExcelWorkTypes.ImportToDictionary, input.ExcelFilePath);
                    return;
                }

                // Only the first worksheet is read; any other sheets are ignored.
                var sheet = hssfwb.GetSheetAt(0);
                // LastRowNum is zero-based. A sheet whose last row has index 5 gives 6 rows: the
                // header plus 5 data rows.
                var totalRows = sheet.LastRowNum + 1;
                if (totalRows == 1)
                {
                    e.Result = new ExcelImportExportCompletedEventArg(false, "There is no data row except the header row in the Excel file.", ExcelWorkTypes.ImportToDictionary, input.ExcelFilePath);
                    return;
                }
                // The column count comes from the first data row, not the header.
                // PhysicalNumberOfCells counts only cells that exist, so a first data row with
                // missing trailing cells fails this check.
                var row = sheet.GetRow(1);
                var totalColumns = row.PhysicalNumberOfCells;
                if (totalColumns < 7)
                {
                    e.Result = new ExcelImportExportCompletedEventArg(false, "The Excel sheet has less than 7 columns. Looks like the excel file is not in the expected format.",
                                                                      ExcelWorkTypes.ImportToDictionary, input.ExcelFilePath);
                    return;
                }
                // Import replaces the whole list: all existing words are removed once the file has
                // opened as a workbook in the expected format, before its rows are read.
                var deleteOldData = _dictRepository.ClearDictionaryWords();
                // If clearing fails, the import stops before any row is read. Once clearing
                // succeeds, the old words are gone even if the import is later cancelled or rows
                // fail.
                if(!deleteOldData.Success)
                {
                    e.Result = new ExcelImportExportCompletedEventArg(false, "Error deleting all old dictionary entries. " + deleteOldData.Message,
                                                                               ExcelWorkTypes.ImportToDictionary, input.ExcelFilePath);
                    return;
                }
                // excelTotalRows counts rows read and sent for insert, and rowsInserted counts
                // those the repository accepted. Blank and repeated rows are in neither count.
                var excelTotalRows = 0;
                var rowsInserted = 0;
                var errors = new List<string>();

                // Holds the lower-cased words already inserted in this run, so later rows
                // repeating a word in any case are skipped. Only successful inserts are added, so
                // a repeat of a failed word is tried again.
                var importedWords = new List<string>();

                try
                {
                    // Start time for the time-left estimate sent with each progress report.
                    DateTime startDate = DateTime.Now;
                    for (int i = 1; i < totalRows; i++)
                    {
                        //break the loop if cancellation is pending.
                        if (_excelWorker != null && _excelWorker.CancellationPending)
                            break;

                        DictionaryWord newWord;
                        try
                        {
                            IRow singleRow = sheet.GetRow(i);
                            ICell keyCell = singleRow == null ? null : singleRow.GetCell(0);
                            var key = keyCell == null ? null : keyCell.StringCellValue;

                            // A missing row or first cell means an empty row. It is skipped without
                            // being counted or reported.
                            if (key == null) //this row is empty
                                continue;

                            // A key made only of spaces is also skipped without being counted.
                            if(string.IsNullOrWhiteSpace(key))
                                continue;

                            // Progress is the row index over all rows, header included. At row 10
                            // of 101 rows this gives 1000 / 101 = 9 percent.
                            int percentage = (i * 100) / totalRows;

                            DateTime endDate = DateTime.Now;
                            TimeSpan span = endDate - startDate;
                            // The cast applies to the milliseconds before the division, giving
                            // whole milliseconds per row index. For example, 500 ms elapsed at i =
                            // 10 gives 50, and with 101 rows the estimate is 50 * 92 = 4600 ms,
                            // shown as "4 seconds.".
                            var timeTaken = (int) span.TotalMilliseconds/i; // per iteration
                            var estimatedEnd = timeTaken*(totalRows - i + 1); //measured in milliseconds;
                            string timeLeft;
                            var timeLeftInSecond = estimatedEnd/1000;
                            if (timeLeftInSecond < 60)
                                timeLeft = timeLeftInSecond + " seconds.";
                            else
                            {
                                // Estimates of a minute or more are split into minutes and
                                // seconds, so 130 seconds becomes "2m : 10s".
                                var mnts = timeLeftInSecond/60;
                                var secs = timeLeftInSecond%60;
                                timeLeft = string.Format("{0}m : {1}s", mnts, secs);
                            }
                            string userToken = string.Format("Importing Excel data. Estimated time left  {0}", timeLeft);


                            // A repeated word still reports progress, but it is not counted, not
                            // inserted and not listed as an error.
                            if (importedWords.Contains(key.ToLower()))
                            {
                                _excelWorker.ReportProgress(percentage, userToken);
                                continue;
                            }

                            // Columns 1 to 3 hold the parts of speech, explanation and example
                            // sentence. A missing cell gives null, which goes through
                            // SafeObjectReader.GetString before trimming.
                            ICell partsOfSpeechCell = singleRow.GetCell(1);
                            var partsOfSpeech = partsOfSpeechCell == null ? null : partsOfSpeechCell.StringCellValue;
                            var partsOfSpeechAsString = SafeObjectReader.GetString(partsOfSpeech);

                            ICell valueCell = singleRow.GetCell(2);
                            var value = valueCell == null ? null : valueCell.StringCellValue;
                            var explanation = SafeObjectReader.GetString(value);

                            ICell exampleSentenceCell = singleRow.GetCell(3);
                            var exampleSentenceValue = exampleSentenceCell == null ? null : exampleSentenceCell.StringCellValue;
                            var exampleSentence = SafeObjectReader.GetString(exampleSentenceValue);

                            // Columns 4 to 6 hold the learned, favourite and ignored flags. Any
                            // failure reading a flag, including a missing cell that throws on the
                            // null reference, gives false instead of failing the row.
                            bool learned;
                            try
                            {
                                ICell cell = singleRow.GetCell(4);
                                learned = SafeObjectReader.GetBoolean(cell.StringCellValue);
                            }
                            catch
                            {
                                learned = false;
                            }

                            bool favourite;
                            try
                            {
                                ICell cell = singleRow.GetCell(5);
                                favourite = SafeObjectReader.GetBoolean(cell.StringCellValue);
                            }
                            catch
                            {
                                favourite = false;
                            }

                            bool ignored;
                            try
                            {
                                ICell cell = singleRow.GetCell(6);
                                ignored = SafeObjectReader.GetBoolean(cell.StringCellValue);
                            }
                            catch
                            {
                                ignored = false;
                            }

                            // The row is counted as loaded before the insert, so this count can
                            // exceed rowsInserted when the repository rejects words.
                            excelTotalRows++;
                            // A blank explanation is stored as "No Meaning". The word is trimmed
                            // but keeps its case.
                            newWord = new DictionaryWord
                            {
                                Word = key.Trim(),
                                Explanation = string.IsNullOrWhiteSpace(explanation) ? "No Meaning" : explanation.Trim(),
                                ExampleSentence = exampleSentence.Trim(),
                                PartsOfSpeech = partsOfSpeechAsString.Trim(),
                                IsFavourite = favourite,
                                IsIgnored = ignored,
                                IsLearned = learned
                            };

                            // A rejected insert is recorded with the repository's message, and the
                            // loop continues with the next row.
                            var insertWord = _dictRepository.AddNewDictionaryWord(newWord);
                            if (insertWord.Success)
                            {
                                rowsInserted++;
                                importedWords.Add(key.ToLower());
                            }
                            else
                                errors.Add(string.Format("Error adding the word '{0}', {1}", key, insertWord.Message));

                            _excelWorker.ReportProgress(percentage, userToken);
                        }
                        catch (Exception ex)
                        {
                            // Any exception while reading or inserting one row is recorded with
                            // its zero-based sheet index, and the loop moves on to the next row.
                            errors.Add(string.Format("Error retrieving Row {0}, Message : {1}", i, ex.Message));
                        }
                    }
                }
                catch (Exception ex)
                {
                    errors.Add(ex.Message);
                }

                // The total counts data rows only, without the header. The job is reported as
                // successful only if no error was recorded, so a cancelled import without errors
                // also reports success, and its counts show how far it got.
                var message = string.Format("Total {0} rows successfully loaded from Excel out of {1} rows. Successfully inserted {2} rows into the database.", excelTotalRows, totalRows - 1, rowsInserted);
                if (errors.Count > 0)
                    message += string.Format("{0}{0}{1}", Environment.NewLine, string.Join(Environment.NewLine, errors.ToArray()));

                e.Result = new ExcelImportExportCompletedEventArg(errors.Count == 0, message, ExcelWorkTypes.ImportToDictionary, input.ExcelFilePath);
            }
            catch (Exception ex)
            {
                // Reached for failures outside the row loop: the file cannot be opened or parsed,
                // row 1 is missing while later rows exist, or clearing throws.
                e.Result = new ExcelImportExportCompletedEventArg(false, "Error importing data from Excel file. Chances are : " + Environment.NewLine +
                                                                        "1. The Excel file is open. " + Environment.NewLine + " -- If so, please close the Excel file and try again. "
                                                                        + Environment.NewLine + Environment.NewLine + "2. Most probably the Excel " + Environment.NewLine +
                                                                        "template you used could not be recognized. Please export the " + Environment.NewLine +
                                                                        "dictionary to Excel file first in order to get the template" + Environment.NewLine +
                                                                        "then use that template to populate your word list." + Environment.NewLine + Environment.NewLine +
                                                                        "Error message : " + ex.Message, ExcelWorkTypes.ImportToDictionary, input.ExcelFilePath);
            }
        }

        /// <summary>
        /// Builds the whole workbook in memory from the repository's words, then deletes any
        /// existing file at the path and writes the new one. The seven columns follow the order the
        /// import reads, with the flags written as "Yes" or "No".
        /// </summary>
        private void exportWordsToExcel(ExcelAsyncTaskInput input, DoWorkEventArgs e)
        {
            var workbook = new HSSFWorkbook();
            var sheet = (HSSFSheet)workbook.CreateSheet("Dictionary");

            // Widths are in 1/256 of a character, so 3840 makes each of the seven columns 15
            // characters wide.
            for (int columnIndex = 0; columnIndex < 7; columnIndex++)
                sheet.SetColumnWidth(columnIndex, 3840);

            HSSFFont headerFont = (HSSFFont)workbook.CreateFont();
            headerFont.Color = HSSFColor.Black.Index;
            headerFont.Boldweight = (short)FontBoldWeight.Bold;

            HSSFCellStyle headerStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            headerStyle.SetFont(headerFont);

            // The header goes in row 0, which the import skips.
            var headerRow = (HSSFRow)sheet.CreateRow(0);
            for (int i = 0; i < 7; i++)
            {
                var cell = headerRow.CreateCell(i);
                cell.CellStyle = headerStyle;
                switch (i)
                {
                    case 0:
                        cell.SetCellValue(TextUtils.ConvertPascalWordToSentence("Word"));
                        break;

                    case 1:
                        cell.SetCellValue(TextUtils.ConvertPascalWordToSentence("Parts of Speech"));
                        break;

                    case 2:
                        cell.SetCellValue(TextUtils.ConvertPascalWordToSentence("Explanation"));
                        break;

                    case 3:
                        cell.SetCellValue(TextUtils.ConvertPascalWordToSentence("Example Sentence"));
                        break;

                    case 4:
                        cell.SetCellValue(TextUtils.ConvertPascalWordToSentence("Learned"));
                        break;

                    case 5:
                        cell.SetCellValue(TextUtils.ConvertPascalWordToSentence("Favourite"));
                        break;

                    case 6:
                        cell.SetCellValue(TextUtils.ConvertPascalWordToSentence("Ignored"));
                        break;
                }
            }

            var words = _dictRepository.ListDictionaryWords(true);
            // Data rows follow the header at row 0. A row that fails to fill stops the export with
            // a failure, and no file is written.
            int rowCount = 1;
            // After cancellation the loop stops, and the rows built so far are still written to
            // the file below with a success result.
            for (int j = 0; j < words.Count; j++)
            {
                //break the loop if cancellation is pending.
                if (_excelWorker != null && _excelWorker.CancellationPending)
                    break;

                try
                {
                    var newRow = (HSSFRow)sheet.CreateRow(rowCount++);
                    for (int columnIndex = 0; columnIndex < 7; columnIndex++)
                    {
                        var word = words[j];
                        switch (columnIndex)
                        {
                            case 0:
                                newRow.CreateCell(columnIndex).SetCellValue(word.Word);
                                break;

                            case 1:
                                newRow.CreateCell(columnIndex).SetCellValue(word.PartsOfSpeech);
                                break;

                            case 2:
                                newRow.CreateCell(columnIndex).SetCellValue(word.Explanation);
                                break;

                            case 3:
                                newRow.CreateCell(columnIndex).SetCellValue(word.ExampleSentence);
                                break;

                            case 4:
                                newRow.CreateCell(columnIndex).SetCellValue(word.IsLearned ? "Yes" : "No");
                                break;

                            case 5:
                                newRow.CreateCell(columnIndex).SetCellValue(word.IsFavourite ? "Yes" : "No");
                                break;

                            case 6:
                                newRow.CreateCell(columnIndex).SetCellValue(word.IsIgnored ? "Yes" : "No");
                                break;
                        }
                    }
                    // Progress counts exported words, so the 3rd of 8 gives 300 / 8 = 37 percent.
                    // An empty list skips the loop, so there is no division by zero and the file
                    // holds only the header.
                    int percentage = ((j + 1)*100)/words.Count;
                    if(_excelWorker != null)
                        _excelWorker.ReportProgress(percentage);
                }
                catch (Exception ex)
                {
                    e.Result = new ExcelImportExportCompletedEventArg(false, ex.Message, ExcelWorkTypes.ExportFromDictionary, input.ExcelFilePath);
                    return;
                }
            }

            // An existing file is removed first. If it cannot be deleted, the job fails and the
            // old file stays in place.
            if(File.Exists(input.ExcelFilePath))
            {
                try
                {
                    File.Delete(input.ExcelFilePath);
                }
                catch (Exception ex)
                {
                    e.Result =
                        new ExcelImportExportCompletedEventArg(false,
                                                               "A file already exists at " + input.ExcelFilePath + " which could not be deleted." +
                                                               Environment.NewLine + ex.Message,
                                                               ExcelWorkTypes.ExportFromDictionary, input.ExcelFilePath);
                    return;
                }
            }
            try
            {
                // The success result is set only after Write returns without an exception.
                using (var fileData = new FileStream(input.ExcelFilePath, FileMode.Create))
                {
                    workbook.Write(fileData);
                    e.Result = new ExcelImportExportCompletedEventArg(true, "Dictionary data has been exported to Excel file successfully",
                        ExcelWorkTypes.ExportFromDictionary, input.ExcelFilePath);
                }
            }
            catch (Exception ex)
            {
                // Any failure creating or writing the file becomes a failed result carrying the
                // exception message.
                e.Result = new ExcelImportExportCompletedEventArg(false, ex.Message, ExcelWorkTypes.ExportFromDictionary, input.ExcelFilePath);
            }
        }
    }
}
