/*
 * Adapts the shared deposit bonus setting row to players and adds the action that edits it.
 * BLPlayerDepositBonusSetting only overrides the caption and column order.
 * DepositBonusSettingsForPlayerAction casts the selected row to that type and is enabled only
 * while the row's player is enabled. When run, it passes the row, its player, its server and the
 * current report context to AllDepositBonusSettingsActionLogic.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.BonusRates
{
    [ClassVersion("1.7")]
    internal class BLPlayerDepositBonusSetting : BLDepositBonusSetting
    {
        protected BLPlayerDepositBonusSetting(TDepositBonusSettingsRow info, IServer server) : base(info, server)
        {
        }

        protected BLPlayerDepositBonusSetting()
        {
        }

        #region Overridings

        public override string GetCaption()
        {
            return "Player Deposit Bonus Settings";
        }

        public override string[] GetOrderProperties()
        {
            // These are plain strings rather than nameof, so each must match an inherited property
            // name by hand.
            return new[] {"PlayerName", "PaymentSystem", "Currency", "FirstMinDepositString", "FirstDepositBonus",
                "NextMinDepositString", "NextDepositBonus"};
        }

        #endregion
    }

    internal class DepositBonusSettingsForPlayerAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit deposit bonus settings";
        }

        protected override string Permission => "Edit player deposit bonus settings (Player Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            // The direct cast throws InvalidCastException for any other row type, so this action
            // only works on player deposit bonus rows.
            var item = (BLPlayerDepositBonusSetting) selectedObject;
            return item.Player.IsPlayerEnabled();
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var item = (BLPlayerDepositBonusSetting) selectedObject;
            new AllDepositBonusSettingsActionLogic(
                    item, item.Player, item.Server,
                    controller.CurrentReportContext)
                .Call();
        }
    }
}
