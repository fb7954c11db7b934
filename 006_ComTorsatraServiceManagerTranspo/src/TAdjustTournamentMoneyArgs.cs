namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAdjustTournamentMoneyArgs : TBaseTransportObject
  {
  }
}
