/*
 * Wraps a ticket expiration reminder transport object as a business-logic object and turns it back
 * into one. The constructor copies the period count, converts the period unit into a BLBaseGUID
 * and wraps the email template. CreateTransport reverses each of these steps to build a new
 * transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    public class BLTicketExpirationReminderConfig : ITransportable<TTicketExpirationReminderConfig>
    {
        public BLTicketExpirationReminderConfig(TTicketExpirationReminderConfig config)
        {
            Period = config.period;
            PeriodType = TLConverterBase.GetBaseGUID(config.periodUnit);
            Template = new BLNamedEmailTemplate(config.template);
        }
        
        public BLNamedEmailTemplate Template { get; }
        /// <summary>
        /// Settable, and read back through TLConverter.PrepareGuid in CreateTransport, so a changed
        /// unit is what gets sent.
        /// </summary>
        public BLBaseGUID PeriodType { get; set; }
        public int Period { get; set; }

        public TTicketExpirationReminderConfig CreateTransport()
        {
            return new TTicketExpirationReminderConfig
            {
                period = Period,
                periodUnit = TLConverter.PrepareGuid(PeriodType),
                template = Template.CreateTransport(),
            };
        }
    }
}
