namespace QuadeTia.Vocab.Domain.BOs
{
    /// <summary>
    /// Tells completion handlers which spreadsheet operation finished.
    /// </summary>
    public enum ExcelWorkTypes
    {
        Import = 0,
        Export=1
    }
}
