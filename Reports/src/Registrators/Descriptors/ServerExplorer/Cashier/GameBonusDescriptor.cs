/*
 * Describes the game bonuses report: BLGameBonus rows loaded through the game bonuses method id
 * and filtered by BLGameBonusFilter. Its actions come from the player cashier game bonus
 * namespace. The games filter action is both the default and the first list entry.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display a list of all game bonuses by in a system.
    /// </summary>
    public class GameBonusDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Game bonuses"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_GAME_BONUSES; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof(BLGameBonus); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLGameBonusFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Game bonuses (Server Explorer)"); }
        }

        public override System.Type DefaultActionType => typeof(OpenGamesFilterAction);

        /// <summary>
        /// Unlike the other descriptors here, this returns a List, so the returned IList accepts
        /// Add and Remove. The list is still rebuilt on each read, so such changes are lost at the
        /// next read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new List<ITreeConfigActionItem>
        {
            new OpenGamesFilterAction(),
            new ExchangeGameBonusAction(),
            new DeleteGameBonusAction()
        };
    }
}
