namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestSettingsWizard : TIdentifiableTransportObject
  {
  }
}
