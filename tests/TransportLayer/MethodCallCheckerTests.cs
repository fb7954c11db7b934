/*
 * Checks MethodCallChecker.CheckParameters against the two getRows overloads of ISampleService.
 * The arguments must match some overload by count and by type. A mismatch throws
 * MethodArgumentException, whose message lists the candidate signatures.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.TransportLayer
{
    public class MethodCallCheckerTests
    {
        public interface ISampleService
        {
            Task<TReturnObjects> getRows(string sessionId, int? count);
            Task<TReturnObjects> getRows(string sessionId, TBaseFilter filter);
        }

        private static void Check(params object[] args)
        {
            MethodCallChecker.CheckParameters(typeof(ISampleService), "getRows", args);
        }

        [Fact]
        public void AcceptsExactSubclassNullAndNullableMatches()
        {
            // An int fits int?, null fits a reference or nullable parameter, and a subclass fits
            // TBaseFilter. A null sessionId followed by a filter still matches the second
            // overload.
            Check("s", 5);
            Check("s", null);
            Check(null, new TPlayersListFilter());
            Check("s", new TBaseFilter());
        }

        [Fact]
        public void RejectsWrongCountOrTypeListingTheCandidates()
        {
            Assert.Throws<MethodArgumentException>(() => Check("s"));
            // A long is not accepted for int?, so no overload matches and the message lists both
            // signatures.
            var error = Assert.Throws<MethodArgumentException>(() => Check("s", 5L));
            Assert.Contains("getRows(System.String, System.Nullable`1[System.Int32])", error.Message);
            Assert.Contains("getRows(System.String, Com.Torsatra.ServiceManager.TransportLayer.TBaseFilter)", error.Message);
            Assert.Throws<MethodArgumentException>(() => Check("s", new TGuid()));
        }

        [Fact]
        public void RejectsUnknownMethod()
        {
            var error = Assert.Throws<MethodArgumentException>(
                () => MethodCallChecker.CheckParameters(typeof(ISampleService), "getColumns", new object[] {"s"}));
            // An unknown method is reported with the runtime types of the given arguments.
            Assert.StartsWith("Cannot find method: getColumns(System.String)", error.Message);
        }
    }
}
