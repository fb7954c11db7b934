/*
 * Supplies the exclude variant of the player group action: its dialog title, the exclude method
 * id, and a TExcludeToPlayerGroupsArgs built from the player guids and group guids the base class
 * collects.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
    internal class ExcludeFromPlayerGroupsActionLogic : PlayerGroupsActionLogic
    {
        public ExcludeFromPlayerGroupsActionLogic(IReadOnlyList<IPlayerSummaryInfo> players, IServer server)
            : base(players, server)
        {
        }

        protected override string Title => "Exclude from player groups";

        protected override MethodId Method => MethodIdCM.EXCLUDE_FROM_PLAYER_GROUPS;

        /// <summary>
        /// Both arrays are placed as given. The base has already removed repeated players and
        /// turned the chosen groups into guids.
        /// </summary>
        protected override TBaseTransportObject CreateArgs(TGuid[] playersGuids, TGuid[] playerGroupGuids)
        {
            return new TExcludeToPlayerGroupsArgs { playersGuids = playersGuids, playerGroupGuids = playerGroupGuids };
        }
    }
}
