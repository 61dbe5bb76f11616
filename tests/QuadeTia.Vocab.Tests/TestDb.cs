using System;
using System.IO;
using System.Runtime.CompilerServices;
using QuadeTia.Vocab.DAL;
using QuadeTia.Vocab.SharedResources;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuadeTia.Vocab.Tests
{
    /// <summary>
    /// The database tests share one collection, whose end removes the temporary folder.
    /// </summary>
    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseCollection>, IDisposable
    {
        public void Dispose()
        {
            TestDb.DeleteHome();
        }
    }

    /// <summary>
    /// Points XDG_CONFIG_HOME at a fresh temporary folder before AppConstants is first touched,
    /// and gives every test a new, empty database at AppConstants.DictionaryDatabaseFilePath.
    /// </summary>
    static class TestDb
    {
        static string home;

        public static void Reset()
        {
            if (home == null)
            {
                home = Path.Combine(Path.GetTempPath(), "quadetia-vocab-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(home);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            }
            CreateEmptyDatabase();
        }

        public static void DeleteHome()
        {
            if (home != null) Directory.Delete(home, true);
        }

        // Kept out of Reset: Mono runs AppConstants' initializer when it compiles a method that
        // reads it, so this must be compiled only after XDG_CONFIG_HOME is set.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CreateEmptyDatabase()
        {
            var path = AppConstants.DictionaryDatabaseFilePath;
            if (!path.StartsWith(home))
                throw new InvalidOperationException("The database path is outside the test folder: " + path);
            if (File.Exists(path)) File.Delete(path);
            var created = DBMManager.CreateDatabase(path);
            Assert.True(created.Success, created.Message);
        }
    }
}
