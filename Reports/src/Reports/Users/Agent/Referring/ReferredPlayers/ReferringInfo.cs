/*
 * Immutable record of when a player was referred, the promo code used and the initiator's login;
 * the date may be null.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    public class ReferringInfo
    {
        public ReferringInfo(DateTime? referringDate, string promoCode, string initiatorLogin)
        {
            ReferringDate = referringDate;
            PromoCode = promoCode;
            InitiatorLogin = initiatorLogin;
        }

        public DateTime? ReferringDate { get; }
        public string PromoCode { get; }
        public string InitiatorLogin { get; }
    }
}
