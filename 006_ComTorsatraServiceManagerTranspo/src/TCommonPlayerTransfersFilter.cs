namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCommonPlayerTransfersFilter : TBaseFilter
  {
  }
}
