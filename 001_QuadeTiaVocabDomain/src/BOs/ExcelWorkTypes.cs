/*
 * Tells which direction an Excel job ran, importing words or exporting them.
 */
namespace QuadeTia.Vocab.Domain.BOs
{
    public enum ExcelWorkTypes
    {
        ImportToDictionary = 0,
        ExportFromDictionary=1
    }
}
