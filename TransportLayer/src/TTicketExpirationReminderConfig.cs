/*
 * Reminder settings for expiring tickets: a period count, its unit id and the email template.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTicketExpirationReminderConfig : TBaseTransportObject
  {
    public int period;
    public TGuid periodUnit;
    public TNamedEmailTemplate template;
  }
}
