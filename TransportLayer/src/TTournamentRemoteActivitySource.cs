/*
 * Adds one field, the tournament caption data, to TRemoteActivitySource.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTournamentRemoteActivitySource : TRemoteActivitySource
  {
    public TTournamentCaptionData caption;
  }
}
