/*
 * Adapts the shared referring settings row to players and adds the action that edits it. The row
 * class only overrides the caption and column order. PlayerReferringSettingsAction casts the
 * selection to BLPlayerReferringSettings, is enabled only while the row's player is enabled, and
 * passes just that player to PlayerReferringSettingsActionLogic.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.ReferringSettings
{
    [ClassVersion("1.6")]
    internal class BLPlayerReferringSettings : BLReferringSettings
    {
        protected BLPlayerReferringSettings(TPlayerReferringSettings transport, IServer server)
            : base(transport, server)
        {
        }

        protected BLPlayerReferringSettings()
        {
        }

        #region Overridings

        public override string GetCaption()
        {
            return "Referring Settings";
        }

        public override string[] GetOrderProperties()
        {
            // Column names are plain strings, so they must match the inherited property names
            // exactly.
            return new string[] {"Player", "CampaignTypeName", "BonusStatus", "AsMemo"};
        }

        #endregion
    }

    internal class PlayerReferringSettingsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit P2P referring settings";
        }

        protected override string Permission => "Edit P2P referring settings (Player Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            // The direct cast throws on any other selected type.
            var settings = (BLPlayerReferringSettings) selectedObject;
            return settings.Player.IsPlayerEnabled();
        }

        protected override void Execute(BLBase selectedObject)
        {
            var settings = (BLPlayerReferringSettings) selectedObject;
            // Only the player is passed on; the server and report context are not.
            new PlayerReferringSettingsActionLogic(settings.Player).Call();
        }
    }
}
