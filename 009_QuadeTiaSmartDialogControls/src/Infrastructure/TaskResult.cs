/*
 * Data contract for the Success and Message JSON that JS.TaskResult returns. Both values are set
 * only by the constructor.
 */
using System.Runtime.Serialization;

namespace QuadeTia.SmartDialogControls.Infrastructure
{
    [DataContract]
    internal class TaskResult
    {
        public TaskResult(bool success, string message)
        {
            Success = success;
            Message = message;
        }

        [DataMember]
        public bool Success { get; private set; }

        [DataMember]
        public string Message { get; private set; }
    }
}
