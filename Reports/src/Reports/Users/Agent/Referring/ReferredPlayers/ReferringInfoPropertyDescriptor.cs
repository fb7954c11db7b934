using System;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    /// <summary>
    /// Renders ReferringInfo in a report cell as multi-line text: the referring date (local time),
    /// the promo code and the initiator, each on its own line when present.
    /// </summary>
    internal class ReferringInfoPropertyDescriptor : ReportPropertyDescriptor<ReferringInfo>
    {
        public ReferringInfoPropertyDescriptor()
        {
            HasValueFormatter(FormatReferringInfo);
            AsMemo();
        }

        private static string FormatReferringInfo(ReferringInfo referringInfo)
        {
            return string.Join(Environment.NewLine, new[]
            {
                referringInfo.ReferringDate.HasValue ? GetLocalDateTime(referringInfo.ReferringDate.Value).ToString("dd.MM.yyyy HH:mm:ss") : null,
                string.IsNullOrEmpty(referringInfo.PromoCode) ? null : "Promo code: " + referringInfo.PromoCode,
                string.IsNullOrEmpty(referringInfo.InitiatorLogin) ? null : "Initiator: " + referringInfo.InitiatorLogin
            }.Where(line => line != null));
        }
    }
}
