/*
 * Holds a byte count and formats it in the largest unit whose value exceeds one. Kilobytes and
 * megabytes use 1024-based divisors and are computed once in the constructor.
 */
namespace QuadeTia.Vocab.Framework_Extensions
{
    public class FileSize
    {
        #region Constructor
        public FileSize(long sizeInBytes)
        {
            this.Bytes = sizeInBytes;
            this.KiloBytes = sizeInBytes / 1024.00;
            this.MegaBytes = sizeInBytes / 1048576.00;
        }
        #endregion

        #region Public properties
        public long Bytes { get; private set; }
        double MegaBytes { get; set; }
        double KiloBytes { get; set; }
        #endregion

        #region object override
        public override string ToString()
        {
            // The comparisons are strict, so exactly 1024 bytes gives KiloBytes 1 and prints '1024
            // B'. 1536 bytes prints '1.5 KB', since '#.##' drops trailing zeros.
            if (this.MegaBytes > 1)
            {
                return this.MegaBytes.ToString("#.##") + " MB";
            }
            else if (this.KiloBytes > 1)
            {
                return this.KiloBytes.ToString("#.##") + " KB";
            }
            else
            {
                return Bytes + " B";
            }
        }
        #endregion
    }
}
