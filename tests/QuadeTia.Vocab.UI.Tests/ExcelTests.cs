using System.IO;
using System.Linq;
using QuadeTia.Vocab.Tiers_Hub;
using QuadeTia.Vocab.UI.MDIFramework;
using Xunit;

namespace QuadeTia.Vocab.UI.Tests
{
    [Collection(UiCollection.Name)]
    public class ExcelTests
    {
        private readonly UiFixture ui;

        public ExcelTests(UiFixture ui)
        {
            this.ui = ui;
            ui.CloseChildren();
        }

        /// <summary>
        /// Job 3: the dictionary window's export button has the main window ask for a file and write
        /// the dictionary to it; its import button reads that file back in place of the words there now.
        /// </summary>
        [Fact]
        public void DictionaryWindowExportsToExcelAndImportsItBackThroughMainWindow()
        {
            ui.SetWords("apple", "brook", "cider");
            var file = Path.Combine(UiFixture.TempRoot, "dictionary.xls");
            var dictionary = ui.Open(WindowNames.SearchWindow);

            ui.Post(() => UiFixture.Item(dictionary, "toolStripButtonExportExcel").PerformClick());
            ui.AnswerFileDialog(file);
            Assert.Equal("Dictionary data has been exported to Excel file successfully", ui.CloseMessageBox());
            Assert.True(File.Exists(file));

            ui.SetWords("delta");
            ui.Post(() => UiFixture.Item(dictionary, "toolStripButtonImportFromExcel").PerformClick());
            ui.AnswerFileDialog(file);
            Assert.StartsWith("Total 3 rows successfully loaded from Excel out of 3 rows. Successfully inserted 3 rows", ui.CloseMessageBox());
            using (var service = CommonServiceLocator.GetDictionaryService())
                Assert.Equal(new[] { "apple", "brook", "cider" }, service.ListDictionaryWords(true).Select(aWord => aWord.Word));
        }
    }
}
