/*
 * Builds the dictionary service, exam-history service and database manager on demand; each call
 * returns a new instance, and all three use AppConstants.DictionaryDatabaseFilePath, so they share
 * one database file.
 */
using QuadeTia.Vocab.App_Services;
using QuadeTia.Vocab.DAL;
using QuadeTia.Vocab.Domain.Repositories;
using QuadeTia.Vocab.Domain.Services;
using QuadeTia.Vocab.SharedResources;

namespace QuadeTia.Vocab.Tiers_Hub
{
    /// <summary>
    /// Service locator
    /// </summary>
    public static class CommonServiceLocator
    {

        public static IWordDictionaryService GetDictionaryService()
        {
            // The repository is built first and passed into the service, so callers only get the
            // interface.
            return new WordDictionaryService(new WordDictionaryRepository(AppConstants.DictionaryDatabaseFilePath));
        }

        public static IExamHistoryService GetExamHistoryService()
        {
            return new ExamHistoryService(new ExamHistoryRepository(AppConstants.DictionaryDatabaseFilePath));
        }

        public static IDbManager GetDbManager()
        {
            // Unlike the two services, the manager takes the file path directly, with no
            // repository in between.
            return new DBMManager(AppConstants.DictionaryDatabaseFilePath);
        }
    }
}
