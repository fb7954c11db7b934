/*
 * Supplies the include variant of the player group action: its dialog title, the include method
 * id, and a TIncludeToPlayerGroupsArgs built from the player guids and group guids the base class
 * collects.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
    internal class IncludeToPlayerGroupsActionLogic : PlayerGroupsActionLogic
    {
        public IncludeToPlayerGroupsActionLogic(IReadOnlyList<IPlayerSummaryInfo> players, IServer server)
            : base(players, server)
        {
        }

        protected override string Title => "Include to player groups";

        protected override MethodId Method => MethodIdCM.INCLUDE_TO_PLAYER_GROUPS;

        /// <summary>
        /// Both arrays are placed as given. The base has already removed repeated players and
        /// turned the chosen groups into guids.
        /// </summary>
        protected override TBaseTransportObject CreateArgs(TGuid[] playersGuids, TGuid[] playerGroupGuids)
        {
            return new TIncludeToPlayerGroupsArgs { playersGuids = playersGuids, playerGroupGuids = playerGroupGuids };
        }
    }
}
