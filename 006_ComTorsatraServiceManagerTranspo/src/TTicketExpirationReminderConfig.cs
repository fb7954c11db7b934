namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTicketExpirationReminderConfig : TBaseTransportObject
  {
  }
}
