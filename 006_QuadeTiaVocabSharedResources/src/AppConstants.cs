/*
 * Builds the dictionary database file path by nesting a company folder, then an app folder, under
 * the current user's application-data directory.
 */
using System;

namespace QuadeTia.Vocab.SharedResources
{
    public static class AppConstants
    {
        private const String DatabaseFileName = "QuadeTiaVocab.s3db";

        /// <summary>
        /// Static fields initialize in textual order, so keep this before the two paths built from
        /// it.
        /// </summary>
        static readonly String CompanyDataFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),"QuadeTia");
        public static readonly string TheAppDataFolderPath = System.IO.Path.Combine(CompanyDataFolder,"Vocabulary Builder");
        public static readonly String DictionaryDatabaseFilePath = System.IO.Path.Combine(TheAppDataFolderPath, DatabaseFileName);
    }
}
