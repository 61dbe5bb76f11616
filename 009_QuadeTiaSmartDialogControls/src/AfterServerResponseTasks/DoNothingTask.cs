/*
 * Signals that no follow-up is wanted. It serializes to JSON with Name "DoNothingTask" and an
 * empty Value, and BasicControlSetting uses it as its default task.
 */
using QuadeTia.SmartDialogControls.Infrastructure;

namespace QuadeTia.SmartDialogControls.AfterServerResponseTasks
{
    public class DoNothingTask : IAfterServerResponseTask
    {
        public override string ToString()
        {
            var dataPacket = new SimpleNameValuePair { Name = "DoNothingTask", Value = string.Empty };
            return Utils.JSONSerialize(dataPacket);
        }
    }
}
