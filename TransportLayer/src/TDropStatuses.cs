/*
 * Holds three ints named left, missed and paid, each zero until set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TDropStatuses : TBaseTransportObject
  {
    public int left;
    public int missed;
    public int paid;
  }
}
