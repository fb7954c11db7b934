/*
 * Summarizes the current contest by name, TGuid status and nullable finish date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCurrentContest : TIdentifiableTransportObject
  {
    public System.DateTime? finishDate;
    public string name;
    public TGuid status;
  }
}
