/*
 * Wraps a JavaScript function name as an after-server-response task. ToString emits it as JSON,
 * with Name "CallJavaScriptFunctionTask" and Value set to the function name exactly as passed to
 * the constructor.
 */
using QuadeTia.SmartDialogControls.Infrastructure;

namespace QuadeTia.SmartDialogControls.AfterServerResponseTasks
{
    public class CallJavaScriptFunctionTask : IAfterServerResponseTask
    {
        public CallJavaScriptFunctionTask(string javaScriptFunctionName)
        {
            JavascriptFunctionName = javaScriptFunctionName;
        }
        public string JavascriptFunctionName { get; private set; }

        public override string ToString()
        {
            var dataPacket = new SimpleNameValuePair{Name = "CallJavaScriptFunctionTask", Value = JavascriptFunctionName};
            return Utils.JSONSerialize(dataPacket);
        }
    }
}
