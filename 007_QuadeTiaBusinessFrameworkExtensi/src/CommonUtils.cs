using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using QuadeTia.Business.FrameworkExtensions.Properties;
using QuadeTia.Utils;
using QuadeTia.Vocab.Domain.BOs.DTOs;

namespace QuadeTia.Business.FrameworkExtensions
{
    public static class CommonUtils
    {
        // Hash an input string and return the hash as
        // a 32 character hexadecimal string.
        public static string MD5Encode(string input)
        {
            // Create a new instance of the MD5 object.
            byte[] hashData;
            using (MD5 md5Hasher = MD5.Create())
            {
                // Convert the input string to a byte array and compute the hash.
                hashData = md5Hasher.ComputeHash(Encoding.ASCII.GetBytes(input));
            }

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < hashData.Length; i++)
            {
                // "X2" gives two uppercase hex digits per byte, so the 16-byte hash becomes 32
                // characters. Encoding.ASCII turns non-ASCII characters into '?' before hashing.
                sBuilder.Append(hashData[i].ToString("X2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        public static MvcHtmlString HtmlObfuscate(string text)
        {
            string aTextObfuscated = text;
            // The loop walks backwards so that replacing one character with a longer entity does
            // not shift the indexes still to be visited.
            for (int aCnt = aTextObfuscated.Length; aCnt > 0; aCnt--)
            {
                int aAsciiCode = Convert.ToInt32(aTextObfuscated[aCnt - 1]);
                string aObfuscationChar;
                switch (aAsciiCode)
                {
                    // Space, quote, ampersand, '<' and '>' stay literal, so markup in the text
                    // still works. Every other character becomes a decimal entity such as "&#97;".
                    case 32: aObfuscationChar = " "; break;
                    case 34: aObfuscationChar = "\""; break;
                    case 38: aObfuscationChar = "&"; break;
                    case 60: aObfuscationChar = "<"; break;
                    case 62: aObfuscationChar = ">"; break;
                    default: aObfuscationChar = "&#" + Convert.ToString(aAsciiCode) + ";"; break;
                }

                if (aObfuscationChar.Length > 0) aTextObfuscated = aTextObfuscated.Substring(0, aCnt - 1) + aObfuscationChar + aTextObfuscated.Substring(aCnt);
            }
            return new MvcHtmlString(aTextObfuscated);
        }

        /// <summary>
        /// Gets the max length.
        /// </summary>
        /// <param name="viewData">The view data.</param>
        /// <param name="viewContext">The view context.</param>
        /// <returns></returns>
        public static int GetMaxLength(ViewDataDictionary<string> viewData, ViewContext viewContext)
        {
            // -1 means no string-length rule with a "max" parameter was found. The first adapter
            // whose first client rule has one wins.
            int result = -1;

            // Get all the possible validators for the property.

            // yet another cheat; relying on the fact that
            // the validator is StringLengthAttributeAdapter
            IEnumerable<ModelValidator> valArray = viewData.ModelMetadata.GetValidators(viewContext.Controller.ControllerContext);

            // Add the client side rules
            // (only one of them should have a max parameter, I hope).
            foreach (StringLengthAttributeAdapter theValidator in valArray.OfType<StringLengthAttributeAdapter>())
            {
                ModelClientValidationRule[] validationRules = theValidator.GetClientValidationRules().ToArray();
                if (validationRules.Length > 0)
                {
                    IDictionary<string, object> hashOfValParams = validationRules[0].ValidationParameters;
                    object maxValue;
                    if (hashOfValParams.TryGetValue("max", out maxValue))
                    {
                        result = (int)maxValue;
                        break;
                    }
                }
            }

            return result;
        }

        #region "Reflection"
        public static PropertyInfo[] GetSimpleProperties(object obj)
        {
            PropertyInfo[] aPropList = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            // HasElementType leaves out arrays, pointers and by-ref types. Non-public instance
            // properties are included.
            return (from aProp in aPropList where !aProp.PropertyType.HasElementType select aProp).ToArray();
        }
        #endregion

        #region "Deletion"
        public static TaskResult DirectoryDelete(string directoryPath, bool async = false)
        {
            try
            {
                DirectoryUtils theDirInfo = new DirectoryUtils(directoryPath);
                if (async)
                    theDirInfo.DeleteAsync();
                else
                    theDirInfo.Delete();
                return new TaskResult(true, "");
            }
            catch (Exception ex)
            {
                // Exceptions are returned as a failed TaskResult carrying the exception message,
                // not thrown.
                return new TaskResult(false, ex.Message);
            }
        }
        #endregion

        #region
        public static int GetNextSerialNumber(IEnumerable<int> existingNumbers)
        {
            int[] numbers = existingNumbers.ToArray();
            Array.Sort(numbers);
            // Gaps are not reused. {3, 1, 7} gives 8, and an empty sequence gives 1.
            int lastNumber = numbers.Length > 0 ? numbers[numbers.Length - 1] : 0;
            return lastNumber + 1;
        }
        #endregion

        #region "DNS Info"
        public static string GetDNSInfo(string ip)
        {
            try
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(ip);
                return hostEntry.HostName;
            }
            catch
            {
                // When reverse lookup fails, the input address is returned unchanged.
                return ip;
            }
        }
        #endregion

        #region "Parsing"
        /// <summary>
        /// Parse enum to value from a string with a default value.
        /// It does not throw any run-time error rather returns the default value on failed conversion.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static T ParseEnum<T>(string value, T defaultValue = default(T)) where T : struct
        {
            T aEnumConvertedValue;
            // Enum.TryParse also accepts numeric strings. A null value, or a name that does not
            // match case-sensitively, gives defaultValue.
            return Enum.TryParse(value, out aEnumConvertedValue) ? aEnumConvertedValue : defaultValue;
        }
        #endregion

        #region "Mime"
        public static string GetMimeFromExtension(string extension)
        {
            string mime = "application/octet-stream";

            try
            {
                // Each resource line is expected to be "extension,mime-type". The first line
                // matching case-insensitively wins, and on no match or any error the result is
                // application/octet-stream.
                string text =Resources.extensionToMime;

                string[] lines = new string[0];
                try
                {
                    lines = Regex.Split(text, "\r\n");
                }
                catch { }

                foreach (var line in lines)
                {
                    string[] line_split = new string[2];
                    try
                    {
                        line_split = Regex.Split(line.Trim(), ",");
                    }
                    catch { }

                    string ext = line_split[0].Trim();
                    string mime_type = line_split[1].Trim();

                    if (!ext.Equals(extension, StringComparison.OrdinalIgnoreCase))
                        continue;

                    mime = mime_type;
                    break;
                }
            }
            catch { }

            return mime;
        }

        #endregion
    }
}
