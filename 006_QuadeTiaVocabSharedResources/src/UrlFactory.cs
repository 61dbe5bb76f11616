/*
 * Holds fixed web addresses for the home page, documentation, help desk, update check and
 * uninstall page.
 */
namespace QuadeTia.Vocab.SharedResources
{
    public static class UrlFactory
    {
        public const string ProductHomePage = "http://www.vocab-vendor.example";
        public const string documentationUrl = "http://www.vocab-vendor.example/docs/Vocabulary-Builder-for-SAT-ACT-GRE-GMAT-LSAT/Overview-71";
        public const string helpDeskUrl = "http://www.vocab-vendor.example/HelpDesk";
        /// <summary>
        /// Fill {0} with a version through string.Format, so version 1.2 ends the query with
        /// version=1.2.
        /// </summary>
        public const string CheckForUpdateUrlFormat = "http://www.vocab-vendor.example/Products/Check4Update?productKey=QuadeTiaVocab&version={0}";
        public static string UninstallUrl = "http://www.vocab-vendor.example/Products/Uninstall-Vocabulary-Builder-for-SAT-ACT-GRE-GMAT-LSAT-5";
    }
}
