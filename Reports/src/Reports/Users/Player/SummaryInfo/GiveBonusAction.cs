using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
    /// <summary>
    /// Gives players a bonus: the admin picks one of the promotional codes that the server offers
    /// for bonus grants and writes a comment, and one call gives each player the code's bonuses.
    /// </summary>
    static class GiveBonusAction
    {
        public static async void Execute(IEnumerable<BLPlayer> players, IServer server)
        {
            IReadOnlyList<BLBaseGUID> playersGuids = players.Select(player => (BLBaseGUID)player.Guid).Distinct().ToList();
            (string promoCode, string comment)? bonus = await ChooseBonus(server, false, "Give a bonus");
            if (bonus == null)
                return;
            var args = new BLGiveBonusArgs(null, bonus.Value.comment, playersGuids, bonus.Value.promoCode, null);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GIVE_BONUS, server, new object[] { args }, (sender, e) =>
            {
                if (e.IsLoaded)
                    MessageHelper.ShowInformationMessage("The bonus has been given.");
            });
        }

        /// <summary>
        /// The promotional code and comment that the admin picks among the codes the server offers
        /// (for mass grants, or for grants to chosen players); null when cancelled or when there is
        /// no code.
        /// </summary>
        public static async Task<(string promoCode, string comment)?> ChooseBonus(IServer server, bool massMode, string title)
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PROMO_CODES_FOR_GIVE_BONUS, server,
                new object[] { massMode }, typeof(BLPromoCode));
            if (!args.IsLoaded)
                return null;
            var codes = args.Objects.OfType<BLPromoCode>().ToDictionary(code => code.Guid, code => code.Name);
            if (codes.Count == 0)
            {
                MessageHelper.ShowWarningMessage("There is no promotional code to give a bonus by.");
                return null;
            }
            using (var form = new MailingListChoiceForm(title, codes, false, "Comment"))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return null;
                return (codes[form.SelectedIds[0]], TLConverter.PrepareString(form.TextEdit.Text));
            }
        }
    }
}
