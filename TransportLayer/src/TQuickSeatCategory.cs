/*
 * Groups quick seat blocks under one identifiable category through its blocks array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatCategory : TIdentifiableTransportObject
  {
    public TQuickSeatBlock[] blocks;
  }
}
