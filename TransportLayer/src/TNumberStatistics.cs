/*
 * Holds one named statistic for a game. Its value and description are strings, and headerLevel is
 * an optional int that may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNumberStatistics : TIdentifiableTransportObject
    {
        public string gameName;
        public int? headerLevel;
        public string parameterDescription;
        public string parameterName;
        public string parameterValue;
    }
}
