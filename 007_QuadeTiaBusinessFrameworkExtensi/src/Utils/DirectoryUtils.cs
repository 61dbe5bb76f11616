using System.IO;
using System.Threading.Tasks;

namespace QuadeTia.Utils
{
    /// <summary>
    /// Deletes a folder with everything it holds, at once or in the background.
    /// </summary>
    public class DirectoryUtils
    {
        private readonly string _directoryPath;

        public DirectoryUtils(string directoryPath)
        {
            _directoryPath = directoryPath;
        }

        /// <summary>
        /// Throws DirectoryNotFoundException when the folder is not there.
        /// </summary>
        public void Delete()
        {
            Directory.Delete(_directoryPath, true);
        }

        /// <summary>
        /// Returns at once; the folder is deleted on a pool thread, and a failure there is not reported.
        /// </summary>
        public Task DeleteAsync()
        {
            return Task.Run(() => Delete());
        }
    }
}
