namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGetPlayerEmailSettingsFilter : TBaseFilter
  {
  }
}
