/*
 * Holds the inputs of a give-bonus request (bonus settings, comment, target players, optional
 * promo code name and email template id) and turns them into a TGiveBonusArgs transport object.
 * The constructor stores the values as given, with no null checks, and nothing is converted until
 * CreateTransport runs.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
    class BLGiveBonusArgs : BizLogic.Interfaces.ITransportable<TGiveBonusArgs>
    {
        private readonly IReadOnlyList<BLBaseBonusSetting> bonusesSettings;
        private readonly String comment;
        private readonly IReadOnlyList<BizLogic.BLBaseGUID> playersGuids;
        private readonly String promoCodeName;
        private readonly BizLogic.BLBaseGUID emailTemplateId;

        public BLGiveBonusArgs(IReadOnlyList<BLBaseBonusSetting> bonusesSettings, String comment, IReadOnlyList<BizLogic.BLBaseGUID> playersGuids, String promoCodeName, BizLogic.BLBaseGUID emailTemplateId)
        {
            this.bonusesSettings = bonusesSettings;
            this.comment = comment;
            this.playersGuids = playersGuids;
            this.promoCodeName = promoCodeName;
            this.emailTemplateId = emailTemplateId;
        }

        public TGiveBonusArgs CreateTransport()
        {
            // Bonus settings and promo code go out as alternatives: with a non-null promoCodeName,
            // bonusesSettings is sent as null and the stored list is ignored; with a null name,
            // the list is converted and promoCode is sent as null.
            return new TGiveBonusArgs()
            {
                bonusesSettings = this.promoCodeName == null ? BonusSettingsTransportConverter.PrepareSettings(this.bonusesSettings) : null,
                comment = this.comment,
                playersGuids = TLConverter.PrepareGuidArray(this.playersGuids),
                promoCode = this.promoCodeName,
                emailTemplate = TLConverter.PrepareGuid(this.emailTemplateId),
            };
        }
    }
}
