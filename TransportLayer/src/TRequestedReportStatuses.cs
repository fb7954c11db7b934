/*
 * Carries one public int per requested report status.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRequestedReportStatuses : TBaseTransportObject
  {
    public int canceled;
    public int completed;
    public int error;
    public int processing;
  }
}
