/*
 * Holds an ordered list of regex filters that can be saved to a file or an XML string with
 * DataContractSerializer and read back from either. Applying the script passes a string through
 * every filter in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
namespace QuadeTia.StringFilter
{

    public class RegexScript : List<RegexFilter>
    {
        public void ToFile(string fileName)
        {
            DataContractSerializer dcs = new DataContractSerializer(typeof(RegexScript));
            using (Stream s = File.Create(fileName))
            {
                // File.Create replaces any existing file, so the whole list is written fresh each
                // time.
                dcs.WriteObject(s, this);
            }
        }

        public string ToXML()
        {

            DataContractSerializer dcs = new DataContractSerializer(typeof(RegexScript));
            using (MemoryStream ms = new MemoryStream())
            {
                XmlWriterSettings settings = new XmlWriterSettings()
                {
                    Indent = true,
                    OmitXmlDeclaration = false
                };
                XmlWriter xw = XmlWriter.Create(ms, settings);
                try
                {
                    dcs.WriteObject(xw, this);
                    // Closing the writer flushes its buffered output into the memory stream before
                    // the buffer is read below.
                    xw.Close();
                }
                finally
                {
                    if (xw != null)
                        xw.Dispose();
                }
                ms.Close();
                string xml = Encoding.UTF8.GetString(ms.GetBuffer());
                // Drops everything before the first '<', which removes a leading
                // byte-order mark.
                xml = xml.Substring(xml.IndexOf('<'));
                // Cuts after the last '>', which removes the trailing zero padding left
                // in the buffer.
                xml = xml.Substring(0, xml.LastIndexOf('>') + 1);
                return xml;
            }
        }

        public static RegexScript Load(string fileName)
        {
            try
            {
                DataContractSerializer dcs = new DataContractSerializer(typeof(RegexScript));
                using (Stream s = File.OpenRead(fileName))
                {
                    // Any failure, such as a missing file or content that does not deserialize, is
                    // caught and becomes null, so callers must check for null.
                    return (RegexScript)dcs.ReadObject(s);
                }
            }
            catch
            {
                return null;
            }

        }

        public static RegexScript LoadXML(string xmlString)
        {
            try
            {
                // A null or empty string returns null without creating a serializer.
                if (string.IsNullOrEmpty(xmlString))
                    return null;
                DataContractSerializer dcs = new DataContractSerializer(typeof(RegexScript));
                using (StringReader stringReader = new StringReader(xmlString))
                {
                    using (XmlTextReader reader = new XmlTextReader(stringReader))
                    {
                        // With DTDs prohibited and no resolver, input containing a DTD throws,
                        // which the catch turns into null.
                        reader.DtdProcessing = DtdProcessing.Prohibit;
                        reader.XmlResolver = null;
                        var aRegexScript = (RegexScript)dcs.ReadObject(reader);
                        reader.Close();

                        return aRegexScript;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        public string ApplyFilter(string subject)
        {
            // Each filter receives the previous filter's output: with filters A then B, the result
            // is B(A(subject)). An empty script returns the subject unchanged.
            return this.Aggregate(subject, (current, aRegexFilter) => aRegexFilter.ApplyFilter(current));

        }
    }

 



}
