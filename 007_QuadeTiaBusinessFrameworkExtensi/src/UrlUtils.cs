using System;
using System.Collections.Generic;
using System.Web;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;

namespace QuadeTia.Business.FrameworkExtensions
{
    /*For fixing HTTP GET URL with all query string*/
    public static class UrlUtils
    {
        #region Fields
        private static string _appRootRelativeUrl;
        #endregion

        #region Properties
        /*Fix for a bug in ResolveUrl"Always Includes the Translates the Root Directory-*/
        public static string ApplicationRootRelativeUrl
        {
            // Computed once and cached for the process, so the first call needs a live ASP.NET
            // context. For an app under "/blog", "~/" resolves to "/blog/" and becomes "/blog". At
            // the site root it becomes an empty string.
            get
            {
                if (_appRootRelativeUrl != null) return _appRootRelativeUrl;
                string aAppRootRelativeUrl = (new Control()).ResolveUrl("~/");
                // The trailing slash is dropped so that appending a path starting with "/" does
                // not produce "//".
                if (aAppRootRelativeUrl.EndsWith("/")) aAppRootRelativeUrl = aAppRootRelativeUrl.Remove(aAppRootRelativeUrl.Length - 1);
                // A leading "~" is removed in case ResolveUrl hands the path back unresolved.
                if (aAppRootRelativeUrl.StartsWith("~")) aAppRootRelativeUrl = aAppRootRelativeUrl.Remove(0, 1);
                _appRootRelativeUrl = aAppRootRelativeUrl;
                return (_appRootRelativeUrl);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// current request URL
        /// </summary>
        /// <returns></returns>
        public static Uri GetCurrentURL()
        {
            return HttpContext.Current.Request.Url;
        }

        /// <summary>
        /// Absolute URL of relative one (~/TestPage.aspx)
        /// </summary>
        /// <param name="relativeUrl"></param>
        /// <returns></returns>
        public static String MapUrl(String relativeUrl)
        {
            return MapUrl(relativeUrl, true);
        }
        public static String MapUrl(String relativeUrl, bool resolveBeforeMap)
        {
            try
            {
                //base url
                Uri currentUrl = HttpContext.Current.Request.Url;
                string aRelativeUrl = relativeUrl;
                // relativeUrl is expected to start with "/". With the root "/blog", "/Admin/Home"
                // becomes "/blog/Admin/Home", which is then resolved against the current request's
                // scheme and host.
                if (resolveBeforeMap) aRelativeUrl = ApplicationRootRelativeUrl + relativeUrl;
                Uri absoluteUrl = new Uri(currentUrl, aRelativeUrl);
                string absoluteUrlString = absoluteUrl.ToString();
                if (absoluteUrlString.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    absoluteUrlString = "http://" + absoluteUrlString.Remove(0, 8);
                }
                //ret ".../ManageOrders.aspx"
                return absoluteUrlString;
            }
            catch
            {
                // Any failure, including having no current HttpContext or an invalid URI, gives an
                // empty string instead of an exception.
                return string.Empty;
            }
        }

        /// <summary>
        /// Absolute SSL URL of relative one (~/TestPage.aspx)
        /// </summary>
        /// <param name="relativeUrl"></param>
        /// <param name="resolveBeforeMap">whether start the param url with an "/" (we use False for site root url path to avoid http://xxx//admin/admintopic/addtopic format</param>
        /// <returns></returns>
        public static String MapSSLUrl(String relativeUrl, bool resolveBeforeMap=true)
        {
            try
            {
                //base url
                Uri currentUrl = HttpContext.Current.Request.Url;
                string aRelativeUrl = relativeUrl;
                if (resolveBeforeMap) aRelativeUrl = ApplicationRootRelativeUrl + relativeUrl;
                Uri absoluteUrl = new Uri(currentUrl, aRelativeUrl);
                string absoluteUrlString = absoluteUrl.ToString();
                if (absoluteUrlString.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                {
                    return "https://" + absoluteUrlString.Remove(0, 7);
                }

                //ret "https://.../ManageOrders.aspx"
                return absoluteUrlString;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// New url by updating existing with given query string params
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="parameters">name-(encoded)value pairs</param>
        /// <param name="excludingQueryParams">params which will not be put into the return url even if they exist in the old url</param>
        /// <returns></returns>
        public static String UpdateUrlWithQueryString(String url, Dictionary<string, string> parameters, ICollection<string> excludingQueryParams)
        {
            // New parameters come first, followed by the old ones that were neither overridden nor
            // excluded. For example, "p.aspx?a=1&b=2" with {b:"x y"} gives "p.aspx?b=x+y&a=1".
            // Values are URL-encoded but keys are not.
            if (String.IsNullOrEmpty(url)) return null;

            //construct the modified params first
            string theParams = string.Join("&", parameters.Keys.Select(aKey => String.Format("{0}={1}", aKey, HttpUtility.UrlEncode(parameters[aKey]))));

            //remove the trailing question mark (if any)
            string theUrl = url.EndsWith("?") ? url.Remove(url.Length - 1, 1) : url;

            //now check whether the url already has some query strings
            string updatedOldQueryString=string.Empty;
            try
            {
                // The lazy first group splits at the first '?', so everything after it counts as
                // the query string.
                Regex regx = new Regex(@"(.+?)\?(.+)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline); //should not match end of string anchors, so need not to take care Regex.Escape(page) issue with the string
                if (regx.IsMatch(theUrl))
                {
                    Match queryStringMatch = regx.Match(theUrl);
                    theUrl = queryStringMatch.Groups[1].Value; //.../SP_viewTopic.aspx

                    List<string> queryStringCollection = new List<string>();
                    var queries = queryStringMatch.Groups[2].Value.Trim().Split(new[] { '&' });
                    foreach (var aQuery in queries)
                    {
                        var aQueryObj = aQuery.Split(new[] { '=' }, 2);
                        if (aQueryObj.Length > 1)
                        {
                            var key = aQueryObj[0].Trim(new[] { '?', ' ' });

                            //is there such query string already exists in the new params
                            //then ignore the old value
                            if (!parameters.ContainsKey(key))
                            {
                                if (!excludingQueryParams.Contains(key))
                                {
                                    //is there such query string already added in the new url
                                    string val = queryStringCollection.Find(existingQuery => existingQuery.StartsWith(string.Format("{0}=", key)));
                                    //replace with the old value
                                    if (string.IsNullOrEmpty(val)) queryStringCollection.Add(string.Format("{0}={1}", key, aQueryObj[1].Trim()));
                                    else queryStringCollection[queryStringCollection.IndexOf(val)] = string.Format("{0}={1}", key, aQueryObj[1].Trim());
                                }
                            }
                        }
                        else if (!String.IsNullOrEmpty(aQuery) && !parameters.ContainsKey(aQuery)) queryStringCollection.Add(aQuery);
                    }

                    updatedOldQueryString = string.Join("&", queryStringCollection.ToArray());
                }
            }
            catch { }

            return (String.IsNullOrEmpty(updatedOldQueryString)) ? theUrl + "?" + theParams : (theUrl + "?" + theParams + "&" + updatedOldQueryString);
        }
        #endregion
    }
}
