using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details;

/// <summary>
/// Asks the server for the payouts of a level's benefit and shows how many it gave; a payout's
/// details carry no field that the client reads.
/// </summary>
internal class PlayerLevelPayoutDetailsActionLogic
{
    private readonly IServer server;

    public PlayerLevelPayoutDetailsActionLogic(IServer server)
    {
        this.server = server;
    }

    public async void Call(string name, BLBaseGUID id)
    {
        BLBaseGUID levelBenefit = SessionDataCache.Instance[server].Constants.PromotionPayoutDetailsTypeIds?.LevelBenefit;
        AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PROMOTION_PAYOUT_DETAILS, server,
            levelBenefit.PrepareGuid(), id.PrepareGuid());
        if (!args.IsLoaded)
            return;
        var form = new Form { Text = name + ": payout details", StartPosition = FormStartPosition.CenterParent };
        form.Controls.Add(new Label { Name = "Payouts", Dock = DockStyle.Fill, Text = "Payouts: " + args.Objects.Count });
        form.Show();
    }
}
