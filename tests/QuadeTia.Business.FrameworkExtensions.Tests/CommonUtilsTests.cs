/*
 * Checks CommonUtils' small helpers against fixed inputs: MIME types by file extension, the next
 * serial number, enum parsing with and without a fallback, reflection over a sample's properties,
 * a reverse DNS lookup and directory deletion. Edge cases such as null, empty and unknown input
 * have their own test. Directory deletion is tested three ways on fresh temporary folders: at
 * once, in the background, and on a folder that is already gone.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace QuadeTia.Business.FrameworkExtensions.Tests
{
    public class CommonUtilsTests
    {
        /// <summary>
        /// The expected names at 318 are Id, Name and Secret, so this mix tests that a private
        /// property is listed while the static Shared and the array Scores are not.
        /// </summary>
        class Sample
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public int[] Scores { get; set; }
            private string Secret { get; set; }
            public static string Shared { get; set; }
        }

        /// <summary>
        /// A unique folder with a nested subfolder and a file, so that a delete only succeeds if it
        /// removes non-empty folders.
        /// </summary>
        static string NewFolderWithFiles()
        {
            string folder = Path.Combine(Path.GetTempPath(), "qt007-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "sub", "a.txt"), "a");
            return folder;
        }

        [Fact]
        public void CommonUtilsMimeSerialsEnumsPropertiesAndDns()
        {
            Assert.Equal("image/png", CommonUtils.GetMimeFromExtension("png"));
            Assert.Equal("application/octet-stream", CommonUtils.GetMimeFromExtension("qqq"));
            // The largest number plus one: max(3, 1, 7) = 7 gives 8, and an empty list gives 1
            // (329).
            Assert.Equal(8, CommonUtils.GetNextSerialNumber(new[] { 3, 1, 7 }));
            Assert.Equal(DayOfWeek.Friday, CommonUtils.ParseEnum<DayOfWeek>("Friday"));
            Assert.Equal(new[] { "Id", "Name", "Secret" }, CommonUtils.GetSimpleProperties(new Sample()).Select(p => p.Name).OrderBy(n => n));
            Assert.Contains("localhost", CommonUtils.GetDNSInfo("127.0.0.1"));
        }

        [Fact]
        public void CommonUtilsEdgeRules()
        {
            // the extension is matched whatever its case; the last line of the table counts too
            Assert.Equal("text/html", CommonUtils.GetMimeFromExtension("HTM"));
            Assert.Equal("application/vnd.ms-fontobject", CommonUtils.GetMimeFromExtension("eot"));
            Assert.Equal("application/octet-stream", CommonUtils.GetMimeFromExtension(null));
            Assert.Equal(1, CommonUtils.GetNextSerialNumber(new int[0]));
            // Lower-case "friday" does not match and gives the fallback Monday, a numeric string
            // is taken as the underlying value (2 is Tuesday), and null gives default(DayOfWeek),
            // which is Sunday.
            Assert.Equal(DayOfWeek.Monday, CommonUtils.ParseEnum("friday", DayOfWeek.Monday));
            Assert.Equal(DayOfWeek.Tuesday, CommonUtils.ParseEnum<DayOfWeek>("2"));
            Assert.Equal(DayOfWeek.Sunday, CommonUtils.ParseEnum<DayOfWeek>(null));
            Assert.Null(CommonUtils.GetDNSInfo(null));
        }

        [Fact]
        public void DirectoryDeleteAtOnceInTheBackgroundAndOfAMissingFolder()
        {
            string folder = NewFolderWithFiles();
            var result = CommonUtils.DirectoryDelete(folder);
            Assert.True(result.Success);
            Assert.False(Directory.Exists(folder));

            folder = NewFolderWithFiles();
            Assert.True(CommonUtils.DirectoryDelete(folder, true).Success);
            // The background delete is polled for at most 100 × 50 ms = 5 s before the folder's
            // absence is asserted.
            for (int i = 0; i < 100 && Directory.Exists(folder); i++) Thread.Sleep(50);
            Assert.False(Directory.Exists(folder));

            // The folder was removed just above, so this call reports failure with a message
            // instead of throwing.
            var missing = CommonUtils.DirectoryDelete(folder);
            Assert.False(missing.Success);
            Assert.False(string.IsNullOrEmpty(missing.Message));
        }
    }
}
