namespace QuadeTia.Vocab.Domain.BOs
{
    /// <summary>
    /// Explicit values keep stored or persisted settings stable.
    /// </summary>
    public enum OrderByOption
    {
        Alphabatical=0,
        Random=1
    }
}
