/*
 * Wraps a block of JavaScript source as an after-server-response task. ToString serializes it as a
 * name/value JSON pair with Name "ExecuteJavaScriptTask" and the block text as Value, escaped only
 * by the JSON serializer.
 */
using QuadeTia.SmartDialogControls.Infrastructure;

namespace QuadeTia.SmartDialogControls.AfterServerResponseTasks
{
    public class ExecuteJavaScriptTask : IAfterServerResponseTask
    {
        public ExecuteJavaScriptTask(string javascriptBlock)
        {
            JavaScriptBlock = javascriptBlock;
        }

        public string JavaScriptBlock { get; private set; }

        public override string ToString()
        {
            var dataPacket = new SimpleNameValuePair { Name = "ExecuteJavaScriptTask", Value = JavaScriptBlock };
            return Utils.JSONSerialize(dataPacket);
        }
    }
}
