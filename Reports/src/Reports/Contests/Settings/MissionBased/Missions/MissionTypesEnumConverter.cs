/*
 * Pairs each MissionType member with the id the server uses for that mission type, taken from a
 * MissionTypeIds instance. The base converter receives the full table and does the lookups in both
 * directions. Every enum member has exactly one entry, so a member added to MissionType without a
 * row here has no id to map to.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions
{
    /// <summary>
    /// Maps the mission kinds to the ids of the server's mission type constants, both ways.
    /// </summary>
    internal class MissionTypesEnumConverter : GuidEnumConverter<MissionType>
    {
        /// <summary>
        /// The table is built once per converter from the given ids. The indexer syntax means a
        /// repeated key would keep its last value instead of throwing. If two kinds were given the
        /// same id, a reverse lookup could not tell them apart.
        /// </summary>
        public MissionTypesEnumConverter(MissionTypeIds ids)
            : base(new Dictionary<MissionType, BLBaseGUID>
            {
                [MissionType.EarnCompPoints] = ids.EarnCompPoints,
                [MissionType.EarnLevel] = ids.EarnLevel,
                [MissionType.EnterLobby] = ids.EnterLobby,
                [MissionType.ExchangeCompPoints] = ids.ExchangeCompPoints,
                [MissionType.GenerateRake] = ids.GenerateRake,
                [MissionType.BluffAtCashTables] = ids.BluffAtCashTables,
                [MissionType.GetSpecificCombination] = ids.GetSpecificCombination,
                [MissionType.GoAllInAtCashTables] = ids.GoAllInAtCashTables,
                [MissionType.PlayHands] = ids.PlayHands,
                [MissionType.WinHandsAgainstCombination] = ids.WinHandsAgainstCombination,
                [MissionType.KickPlayers] = ids.KickPlayers,
                [MissionType.PlayTournaments] = ids.PlayTournaments,
                [MissionType.AccumulateWinnings] = ids.AccumulateWinnings,
                [MissionType.GetWinningStreak] = ids.GetWinningStreak,
                [MissionType.PlaceBets] = ids.PlaceBets,
                [MissionType.PlayRounds] = ids.PlayRounds,
            })
        {
        }
    }
}
