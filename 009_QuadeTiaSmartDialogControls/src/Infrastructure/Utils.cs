/*
 * Helpers for building action URLs from the current request and for serializing data-contract
 * objects to UTF-8 JSON text.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace QuadeTia.SmartDialogControls.Infrastructure
{
    internal static class Utils
    {
        public static string GetRelativeUrl(string actionName, string controllerName, object routeValues = null)
        {
            // Needs a request handled by an MvcHandler. Outside one, the HttpContext.Current
            // access or the cast fails.
            UrlHelper urlHelper = new UrlHelper(((MvcHandler)HttpContext.Current.Handler).RequestContext);
            return urlHelper.Action(actionName, controllerName, routeValues);
        }

        public static string JSONSerialize<T>(this T obj)
        {
            // Uses the runtime type, so a derived instance serializes with its own contract.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
            MemoryStream ms = new MemoryStream();
            serializer.WriteObject(ms, obj);
            string json = Encoding.UTF8.GetString(ms.ToArray());
            ms.Dispose();
            return json;
        }
    }
}
