/*
 * Runs the dictionary service's Excel export and import end to end against a new database for each
 * test. The constructor resets the database, gets a service and puts every
 * ExcelImportExportCompleted argument into a blocking queue. Each test starts an asynchronous run,
 * then calls Next to wait up to a minute for the completion before checking its result and the
 * stored words. Sheet writes small .xls workbooks with NPOI into the application data folder. Dump
 * flattens each stored word's fields into one string, so a round trip can be compared exactly.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using NPOI.HSSF.UserModel;
using QuadeTia.Vocab.App_Services;
using QuadeTia.Vocab.Domain.BOs;
using QuadeTia.Vocab.Domain.BOs.AppEventArgs;
using QuadeTia.Vocab.Domain.Services;
using QuadeTia.Vocab.SharedResources;
using QuadeTia.Vocab.Tiers_Hub;
using Xunit;

namespace QuadeTia.Vocab.Tests
{
    /// <summary>
    /// The service's BackgroundWorker raises its completion event on a pool thread here (there is
    /// no SynchronizationContext), so each run waits for the event it is given.
    /// </summary>
    [Collection("database")]
    public class ExcelTests : IDisposable
    {
        /// <summary>
        /// Created per test instance and disposed in Dispose, so the tests share no service.
        /// </summary>
        readonly IWordDictionaryService svc;
        /// <summary>
        /// The event handler fills this on whatever thread raises the event. Next removes one
        /// argument per call in the order they were added, so each run's completion has to be taken
        /// before the next one's.
        /// </summary>
        readonly BlockingCollection<ExcelImportExportCompletedEventArg> completed = new BlockingCollection<ExcelImportExportCompletedEventArg>();

        public ExcelTests()
        {
            // Called before anything touches the service, so XDG_CONFIG_HOME already points at the
            // temporary folder and the test starts from an empty database.
            TestDb.Reset();
            svc = CommonServiceLocator.GetDictionaryService();
            // Subscribed before any run starts so that no completion is lost. The handler only
            // queues the argument and leaves all assertions to the test thread.
            svc.ExcelImportExportCompleted += (s, e) => completed.Add(e);
        }

        public void Dispose()
        {
            // Only the service is released here; the temporary folder is removed by the database
            // collection when all its tests end.
            svc.Dispose();
        }

        ExcelImportExportCompletedEventArg Next()
        {
            ExcelImportExportCompletedEventArg result;
            // Waits at most one minute. If no event arrives the test fails with "no completion
            // event" instead of hanging.
            Assert.True(completed.TryTake(out result, TimeSpan.FromMinutes(1)), "no completion event");
            return result;
        }

        static string File(string name)
        {
            return Path.Combine(AppConstants.TheAppDataFolderPath, name);
        }

        static string Sheet(string name, int rows, int columns)
        {
            // Writes rows + 1 rows because r runs from 0 to rows inclusive. For rows = 2 and
            // columns = 6 that gives three rows of six cells: column 0 holds word0, word1 and
            // word2, and every other cell holds "No".
            var workbook = new HSSFWorkbook();
            var sheet = workbook.CreateSheet("Dictionary");
            for (int r = 0; r <= rows; r++)
            {
                var row = sheet.CreateRow(r);
                for (int c = 0; c < columns; c++)
                    row.CreateCell(c).SetCellValue(c == 0 ? "word" + r : "No");
            }
            var path = File(name);
            // FileMode.Create replaces a file of the same name that an earlier test left behind.
            using (var stream = new FileStream(path, FileMode.Create))
                workbook.Write(stream);
            return path;
        }

        static string Dump(IWordDictionaryService svc)
        {
            // Joins each word's seven fields with commas and the words with bars. Any change to a
            // text, to one of the three flags or to the list order therefore gives a different
            // string.
            return string.Join("|", svc.ListDictionaryWords(true).Select(w => string.Join(",",
                w.Word, w.PartsOfSpeech, w.Explanation, w.ExampleSentence, w.IsLearned, w.IsFavourite, w.IsIgnored)));
        }

        [Fact]
        public void DictionaryIsExportedAndImportedBack()
        {
            // Each word sets a different flag, and two of them carry an empty field, so the round
            // trip has to keep empty strings and every flag.
            svc.InsertNewWord("abate", "verb", "to lessen", "The storm abated.", learned: true);
            svc.InsertNewWord("bold", "adjective", "brave", "", favourite: true);
            svc.InsertNewWord("calm", "", "quiet", "Stay calm.", ignored: true);
            var before = Dump(svc);
            var path = File("dictionary.xls");

            svc.ExportDictionaryToExcelAsync(path);
            var export = Next();
            Assert.True(export.Result.Success, export.Result.Message);
            Assert.Equal(ExcelWorkTypes.ExportFromDictionary, export.WorkType);
            Assert.Equal(path, export.ExcelFilePath);

            // Clears the table through the concrete class, so the comparison with before only
            // passes if the import rebuilds every word from the file.
            Assert.True(((WordDictionaryService)svc).DeleteAllWords().Success);
            svc.ImportWordsToDictionaryFromExcelAsync(path);
            var import = Next();
            Assert.True(import.Result.Success, import.Result.Message);
            Assert.Equal(ExcelWorkTypes.ImportToDictionary, import.WorkType);
            Assert.Equal(before, Dump(svc));
        }

        [Fact]
        public void ImportReportsAShortSheetAndAMissingFileAndKeepsTheWords()
        {
            svc.InsertNewWord("abate", "verb", "to lessen", "");
            // Six columns, one fewer than the seven the message names, so the import must refuse
            // the sheet.
            svc.ImportWordsToDictionaryFromExcelAsync(Sheet("six.xls", 2, 6));
            var shortSheet = Next();
            Assert.False(shortSheet.Result.Success);
            Assert.Contains("less than 7 columns", shortSheet.Result.Message);

            // A file that does not exist must also end in a failed completion event, not an
            // exception on the test thread.
            svc.ImportWordsToDictionaryFromExcelAsync(File("missing.xls"));
            Assert.False(Next().Result.Success);
            // Neither failed import may remove the word inserted before it.
            Assert.True(svc.IsWordAlreadyExist("abate"));
        }

        /// <summary>Runs Post at once on the posting thread, marking that thread while it does.</summary>
        class MarkingContext : SynchronizationContext
        {
            /// <summary>
            /// ThreadStatic, so the flag reads true only on the thread that is inside Post; a
            /// handler on any other thread reads false.
            /// </summary>
            [ThreadStatic] public static bool Posting;

            /// <summary>
            /// Calls the callback at once, on the thread that posts, instead of queuing it.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                Posting = true;
                d(state);
                Posting = false;
            }
        }

        [Fact]
        public void ImportSkipsBlankRowsAndReportsARepeatedWordThroughTheWorker()
        {
            // Starts from five rows, word0 to word4, of seven columns. Row 2 is then removed to
            // leave a gap, and row 3 is renamed to word1, repeating row 1.
            var path = Sheet("gaps.xls", 4, 7);
            HSSFWorkbook workbook;
            using (var stream = new FileStream(path, FileMode.Open))
                workbook = new HSSFWorkbook(stream);
            var sheet = workbook.GetSheetAt(0);
            sheet.RemoveRow(sheet.GetRow(2));
            sheet.GetRow(3).GetCell(0).SetCellValue("word1");
            using (var stream = new FileStream(path, FileMode.Create))
                workbook.Write(stream);

            var posted = new ConcurrentQueue<bool>();
            // Records, for each progress report, whether the handler ran inside
            // MarkingContext.Post.
            svc.ExcelProgressChanged += (s, e) => posted.Enqueue(MarkingContext.Posting);
            var old = SynchronizationContext.Current;
            // Installed only around the call that starts the import, so the worker captures this
            // context. The finally restores the previous context, so later code on this thread
            // does not inherit it.
            SynchronizationContext.SetSynchronizationContext(new MarkingContext());
            try { svc.ImportWordsToDictionaryFromExcelAsync(path); }
            finally { SynchronizationContext.SetSynchronizationContext(old); }
            var import = Next();

            Assert.True(import.Result.Success, import.Result.Message);
            // word0 in the first row is not stored, row 2 is blank and row 3 repeats word1, which
            // leaves word1 and word4.
            Assert.Equal("word1,word4", string.Join(",", svc.ListDictionaryWords(true).Select(w => w.Word)));
            // Three progress reports, each delivered through MarkingContext.Post, that is through
            // the context captured when the import started.
            Assert.Equal(new[] { true, true, true }, posted.ToArray());
        }

        [Fact]
        public void BusyWorkerRefusesASecondRunAndACancelledImportStopsEarly()
        {
            // Large enough that the first import is still running when the second call and the
            // cancel arrive.
            const int rows = 1000;
            var path = Sheet("big.xls", rows, 7);

            svc.ImportWordsToDictionaryFromExcelAsync(path);
            // This second call comes while the first run is busy, so the first event taken is its
            // refusal and not the import's completion.
            svc.ImportWordsToDictionaryFromExcelAsync(path);
            var busy = Next();
            Assert.False(busy.Result.Success);
            Assert.Contains("busy", busy.Result.Message);

            // The cancelled run still reports success. The word count below the sheet's data rows
            // shows that it stopped before inserting them all.
            svc.CancelExcelImportExport();
            var cancelled = Next();
            Assert.True(cancelled.Result.Success, cancelled.Result.Message);
            Assert.InRange(svc.GetTotalNumberOfWords(), 0, rows - 1);
        }
    }
}
