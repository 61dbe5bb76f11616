using QuadeTia.SmartDialogControls.Infrastructure;

namespace QuadeTia.SmartDialogControls.AfterServerResponseTasks
{
    /// <summary>
    /// Loads the page at the URL of the calling page
    /// </summary>
    public class ReloadPageTask : IAfterServerResponseTask
    {
        /// <summary>
        /// Carries no data. Value is always empty, and Name alone identifies the task.
        /// </summary>
        public override string ToString()
        {
            var dataPacket = new SimpleNameValuePair { Name = "ReloadPageTask", Value = string.Empty };
            return Utils.JSONSerialize(dataPacket);
        }
    }
}
