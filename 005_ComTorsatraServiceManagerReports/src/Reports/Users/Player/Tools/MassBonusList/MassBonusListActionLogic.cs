using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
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
            TBonusListParameters parameters = await ChooseBonus(this.server, "Mass bonus");
            if (parameters != null)
                SimplifiedServiceCall.AsyncCall(MethodIdCM.SEND_BONUS_LIST_MAIL, this.server,
                    new object[] { this.filter.CreateTransport(), parameters }, SendCompleted);
        }

        /// <summary>
        /// The promotional code and comment that the admin picks; null when cancelled or when the
        /// server offers no code.
        /// </summary>
        public static async Task<TBonusListParameters> ChooseBonus(IServer server, string title)
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PROMO_CODES_FOR_GIVE_BONUS, server,
                new object[] { true }, typeof(BLPromoCode));
            if (!args.IsLoaded)
                return null;
            var codes = args.Objects.OfType<BLPromoCode>().ToDictionary(code => (BLBaseGUID)code.Guid, code => code.Name);
            if (codes.Count == 0)
            {
                MessageHelper.ShowWarningMessage("There is no promotional code for a mass bonus.");
                return null;
            }
            using (var form = new MailingListChoiceForm(title, codes, false, "Comment"))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return null;
                return new TBonusListParameters { promoCode = codes[form.SelectedIds[0]], comment = TLConverter.PrepareString(form.TextEdit.Text) };
            }
        }
    }
}
