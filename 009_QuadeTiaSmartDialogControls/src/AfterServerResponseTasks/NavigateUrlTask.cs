/*
 * Holds a URL as an after-server-response task. It serializes to JSON with Name "NavigateUrlTask"
 * and a Value holding the URL unchanged from the constructor argument.
 */
using QuadeTia.SmartDialogControls.Infrastructure;

namespace QuadeTia.SmartDialogControls.AfterServerResponseTasks
{
    public class NavigateUrlTask : IAfterServerResponseTask
    {
        public NavigateUrlTask(string urlToNavigate)
        {
            UrlToNavigate = urlToNavigate;
        }

        public string UrlToNavigate { get; private set; }

        public override string ToString()
        {
            var dataPacket = new SimpleNameValuePair { Name = "NavigateUrlTask", Value = UrlToNavigate};
            return Utils.JSONSerialize(dataPacket);
        }
    }
}
