/*
 * Lists every mission kind a mission-based contest can hold; each one is paired with a server id
 * by MissionTypesEnumConverter.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions
{
    /// <summary>
    /// The kinds of missions of a mission-based contest.
    /// </summary>
    internal enum MissionType
    {
        /// <summary>
        /// Values are implicit, counting up from zero in declaration order, so reordering members
        /// changes their numbers.
        /// </summary>
        EarnCompPoints,
        EarnLevel,
        EnterLobby,
        ExchangeCompPoints,
        GenerateRake,
        BluffAtCashTables,
        GetSpecificCombination,
        GoAllInAtCashTables,
        PlayHands,
        WinHandsAgainstCombination,
        KickPlayers,
        PlayTournaments,
        AccumulateWinnings,
        GetWinningStreak,
        PlaceBets,
        PlayRounds,
    }
}
