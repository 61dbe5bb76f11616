using System;
using System.Collections.Generic;
using System.Linq;


namespace QuadeTia.Business.FrameworkExtensions
{
    /// <summary>
    /// Summary description: A class designed to register and provide data trackable by a token for a query that was run on the sever off the http request/response context and needs to be sent back to the client.
    /// </summary>
    public class ServerQueryManager
    {

        /// <summary>
        /// ExpiryPolicy and DefaultExpiryInstanceCount are not read by any shown member; every
        /// record expires by age.
        /// </summary>
        private enum DataExpiryPolicy
        {

            DurationHour, InstanceCount

        }


        /// <summary>
        /// Shared by all requests for the life of the process; every read and write locks on the
        /// list itself.
        /// </summary>
        private static readonly List<ServerQueryRecord> Records = new List<ServerQueryRecord>();

        // ***** data retention settings *****
        private const DataExpiryPolicy ExpiryPolicy = DataExpiryPolicy.DurationHour;
        private const int DefaultExpiryAgeHours = 6;
        private const int DefaultExpiryInstanceCount = 100;

        private class ServerQueryRecord
        {
            public ServerQueryRecord(Guid token, Dictionary<string, object> data)
            {
                Token = token;
                Data = data;
                // Local time, taken separately from RecordDateTime, so the two can differ by a
                // tick. Default is six hours after registration.
                ExpiryDate = DateTime.Now.AddHours(DefaultExpiryAgeHours);
                RecordDateTime = DateTime.Now;
            }

            public Guid Token { get; private set; }
            public Dictionary<string, object> Data { get; private set; }
            //when was this data stored
            public DateTime RecordDateTime { get; private set; }
            //when is this data to be released from the tracker
            public DateTime ExpiryDate { get; set; }

        }


        public static void RegisterData(Guid token, string key, object data, DateTime? expiryDateTime = null )
        {

            var dataDictionary = new Dictionary<string, object>() { { key, data } };
            RegisterData(token, dataDictionary, expiryDateTime);
        }

        public static Dictionary<string, object> GetData(Guid token)
        {
            ServerQueryRecord data;
            // Find returns the earliest-added match, so registering an existing token again is
            // shadowed until the older record expires.
            lock (Records) data = Records.Find(x => x.Token == token);

            // Hands back the stored dictionary itself, so changes made by the caller alter the
            // registered data.
            return data == null ? null : data.Data;
        }

        public static object GetSingleData(Guid token)
        {
            ServerQueryRecord theData;
            lock (Records) theData = Records.Find(x => x.Token == token);
            if (theData != null)
            {
                var keyValueCollection = theData.Data;
                if (keyValueCollection != null && keyValueCollection.Count > 0)
                {
                    // With the single-key RegisterData overload this is that value. With several
                    // keys, Dictionary does not define which entry comes first.
                    return keyValueCollection.First().Value;

                }

            }

            return null;
        }





        public static void RegisterData(Guid token, Dictionary<string, object> data, DateTime? expiryDateTime = null)
        {
            //clear existing expired data
            lock (Records) Records.RemoveAll(x => x.ExpiryDate < DateTime.Now);

            var tokenData = new ServerQueryRecord(token, data);
            //this overrides the the default setting of expiry date (if any)
            if (expiryDateTime.HasValue)
                tokenData.ExpiryDate = expiryDateTime.Value;

            // Duplicate tokens are not rejected.
            lock (Records) Records.Add(tokenData);
        }
    }
}
