/*
 * Adds no criteria to TBaseFilter; only its type distinguishes it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerPrivateTablesSettingsFilter : TBaseFilter
    {
    }
}
