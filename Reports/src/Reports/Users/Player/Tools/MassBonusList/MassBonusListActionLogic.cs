using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
    /// <summary>
    /// Gives a bonus to the players that the mass bonus list's filter finds and mails them: the
    /// admin picks the email template, then the promotional code of the bonus (among those the
    /// server offers for mass grants) with a comment.
    /// </summary>
    class MassBonusListActionLogic : BaseUserMailingListActionLogic
    {
        public MassBonusListActionLogic(BLBonusListFilter filter, IServer server)
            : base(filter, SessionDataCache.Instance[server].Constants.UserTypes.Player, server)
        {
        }

        protected override async void Send()
        {
            (string promoCode, string comment)? bonus = await GiveBonusAction.ChooseBonus(this.server, true, "Mass bonus");
            if (bonus != null)
                SimplifiedServiceCall.AsyncCall(MethodIdCM.SEND_BONUS_LIST_MAIL, this.server, new object[]
                {
                    this.filter.CreateTransport(), new TBonusListParameters { promoCode = bonus.Value.promoCode, comment = bonus.Value.comment }
                }, SendCompleted);
        }
    }
}
