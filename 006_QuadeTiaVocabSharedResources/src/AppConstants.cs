using System;

namespace QuadeTia.Vocab.SharedResources
{
    public static class AppConstants
    {
        private const String DatabaseFileName = "QuadeTiaVocab.s3db";

        static readonly String CompanyDataFolder = String.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),"QuadeTia");
        public static readonly string TheAppDataFolderPath = String.Format(@"{0}\{1}", CompanyDataFolder,"Vocabulary Builder");
        public static readonly String DictionaryDatabaseFilePath = String.Format(@"{0}\{1}", TheAppDataFolderPath, DatabaseFileName);
    }
}
