/*
 * Pseudonym criteria: a date range and a pseudonym string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPseudonymsFilter : TBaseFilter
    {
        public TDateRange date;
        public string pseudonym;
    }
}
