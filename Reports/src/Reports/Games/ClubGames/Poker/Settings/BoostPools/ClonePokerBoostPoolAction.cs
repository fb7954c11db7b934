/*
 * Clones the selected boost pool. It passes the object's Guid to PokerTableGroupActionLogic.Clone
 * on the object's server, under the "Clone poker boost pool" permission.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools
{
    internal class ClonePokerBoostPoolAction : ReportsBase.SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Clone boost pool";
        }

        protected override string Permission => "Clone poker boost pool";

        protected override void Execute(BLBase selectedObject)
        {
            new PokerTableGroupActionLogic(selectedObject.Server).Clone(selectedObject.Guid);
        }
    }
}
