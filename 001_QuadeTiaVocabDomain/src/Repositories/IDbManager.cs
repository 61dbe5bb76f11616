using QuadeTia.Vocab.Domain.BOs.DTOs;

namespace QuadeTia.Vocab.Domain.Repositories
{
    /// <summary>
    /// Manage operations needed ouside database context:
    /// Vacuum database in order to reduce size
    /// </summary>
    public interface IDbManager
    {
        /// <summary>
        /// Reports success or failure as a TaskResult.
        /// </summary>
        TaskResult VacuumDatabase();
    }
}
