/*
 * News list filter by news types, statuses and a title mask.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TNewsListFilter : TBaseFilter
  {
    public TGuid[] newsTypes;
    public TGuid[] statuses;
    public string titleMask;
  }
}
