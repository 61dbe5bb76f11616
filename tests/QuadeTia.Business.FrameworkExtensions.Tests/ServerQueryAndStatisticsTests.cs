/*
 * Checks the token-keyed data store and the population standard deviation. Records are registered
 * under a Guid and read back whole or by their first value. Expired records are only cleared out
 * when a later record is registered. Many parallel registrations are then checked to see that none
 * is lost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace QuadeTia.Business.FrameworkExtensions.Tests
{
    public class ServerQueryAndStatisticsTests
    {
        [Fact]
        public void RegisteredDataIsFoundByItsTokenUntilItExpires()
        {
            Guid token = Guid.NewGuid(), expiring = Guid.NewGuid(), later = Guid.NewGuid();
            ServerQueryManager.RegisterData(token, new Dictionary<string, object> { { "first", 1 }, { "second", 2 } });
            Assert.Equal(2, ServerQueryManager.GetData(token)["second"]);
            // GetSingleData gives the value of the first entry, so 1 for "first".
            Assert.Equal(1, ServerQueryManager.GetSingleData(token));
            Assert.Null(ServerQueryManager.GetData(Guid.NewGuid()));
            Assert.Null(ServerQueryManager.GetSingleData(Guid.NewGuid()));

            // expired records are dropped when the next record is registered
            ServerQueryManager.RegisterData(expiring, "k", "old", DateTime.Now.AddSeconds(-1));
            // The expiry time is already past, but the record is still readable until the next
            // registration.
            Assert.Equal("old", ServerQueryManager.GetSingleData(expiring));
            ServerQueryManager.RegisterData(later, "k", "new");
            Assert.Null(ServerQueryManager.GetData(expiring));
            Assert.Equal("new", ServerQueryManager.GetSingleData(later));
            // A record registered without an expiry time survives that clearing.
            Assert.Equal(1, ServerQueryManager.GetSingleData(token));
        }

        [Fact]
        public void RecordsRegisteredByRequestsAtTheSameTimeAreAllFound()
        {
            var tokens = Enumerable.Range(0, 4000).Select(i => Guid.NewGuid()).ToArray();
            // Each of the 4000 registrations runs in parallel and must be readable at once. Every
            // one must still be present after all have finished.
            Parallel.ForEach(tokens, t => { ServerQueryManager.RegisterData(t, "k", t); Assert.Equal(t, ServerQueryManager.GetSingleData(t)); });
            Assert.All(tokens, t => Assert.Equal(t, ServerQueryManager.GetSingleData(t)));
        }

        [Fact]
        public void StandardDeviationIsThePopulationOne()
        {
            // The mean is 5 and the squared deviations sum to 32. Dividing by the count of 8 gives
            // 4, and its square root is 2.
            Assert.Equal(2.0, new[] { 2, 4, 4, 4, 5, 5, 7, 9 }.StandardDeviation(), 10);
            // The mean is 1.5 and each squared deviation is 0.25, so the variance is 0.25 and the
            // result is 0.5. A sample deviation would give about 0.707.
            Assert.Equal(0.5m, new[] { 1m, 2m }.StandardDeviation());
            // With one value the deviation is 0.
            Assert.Equal(0.0, new[] { 3 }.StandardDeviation());
        }
    }
}
