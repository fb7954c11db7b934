/*
 * Converts mission-based contest parameters in both directions. Loading copies hideLeaderboard and
 * sends each transport mission through a runtime-type switch to the converter for its kind, which
 * builds the model mission with the server. Saving first renumbers the model's missions in place,
 * then sends each one through the mirror switch to build its transport object with BLConstants. A
 * fresh per-kind converter is created for every mission, and nothing is kept between calls. List
 * order is kept both ways, so a mission's position in the list decides the number it gets.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.AccumulateWinnings;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.AccumulateWinnings.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.GetWinningStreak;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.GetWinningStreak.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlaceBets;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlaceBets.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlayRounds;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlayRounds.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnCompPoints;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnCompPoints.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnLevel;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnLevel.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EnterLobby;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EnterLobby.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.ExchangeCompPoints;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.ExchangeCompPoints.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.GenerateRake;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.GenerateRake.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.BluffAtCashTables;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.BluffAtCashTables.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GetSpecificCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GetSpecificCombination.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GoAllInAtCashTables;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GoAllInAtCashTables.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.PlayHands;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.PlayHands.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.WinHandsAgainstCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.WinHandsAgainstCombination.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.KickPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.KickPlayers.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport
{
    /// <summary>
    /// Converts mission-based contest settings between the server transport message and the editing
    /// model. Each mission type is dispatched to its own converter, and an unrecognised type fails
    /// rather than being dropped.
    /// </summary>
    internal static class MissionBasedParametersTransportConverter
    {
        /// <summary>
        /// Extension on the received message. The result's mission list has the same length and
        /// order as transport.missions, and an empty array gives an empty list. ToList runs every
        /// conversion at once, so one unknown or failing mission makes the whole call throw and no
        /// partial model is returned. A null missions array makes Select throw
        /// ArgumentNullException.
        /// </summary>
        public static MissionBasedContestSettingParameters Create(this TMbParameters transport, IServer server)
        {
            // Only hideLeaderboard and the missions are read from the message here; the server is
            // handed unchanged to each mission's converter.
            return new MissionBasedContestSettingParameters(transport.hideLeaderboard,
                transport.missions.Select(mission => Create(mission, server)).ToList());
        }

        /// <summary>
        /// Renumbers every mission before building the message, so the model's missions are changed
        /// as a side effect. This renumbering is done even when the call later throws on an unknown
        /// mission type.
        /// </summary>
        public static TMbParameters CreateTransport(this MissionBasedContestSettingParameters contestSettingParameters,
            BLConstants constants)
        {
            // Missions are numbered from zero in list order. For three missions the numbers are 0,
            // 1 and 2, whatever numbers they were loaded with.
            var missionNumbers = 0;
            // Numbers are assigned in the list's enumeration order. If the same mission object
            // appears twice, it ends with the later index: for the list [A, B, A], A is left with
            // 2 and B with 1.
            foreach (var mission in contestSettingParameters.Missions)
            {
                // The caller's own mission objects are changed, not copies, so anything else
                // holding these objects sees the new numbers after this call.
                mission.MissionNumber = missionNumbers;
                missionNumbers++;
            }

            // The numbering loop must run before this projection, because each mission converter
            // copies MissionNumber into its transport object.
            return new TMbParameters
            {
                hideLeaderboard = contestSettingParameters.HideLeaderboard,
                missions = contestSettingParameters.Missions
                    .Select(mission => CreateTransport(mission, constants))
                    .ToArray()
            };
        }

        /// <summary>
        /// Builds the editing model for one transport mission by matching its runtime type. Adding
        /// a mission type requires a case here and a matching case in CreateTransport, or the
        /// conversion throws.
        /// </summary>
        private static Mission Create(TAbstractMission mission, IServer server)
        {
            // Each case is an exact pattern match on a transport class. If one transport type ever
            // derives from another, the base type's case must come after the derived type's case,
            // or the base case will catch it first.
            switch (mission)
            {
                // Each case creates a new converter and calls the Create it inherits from
                // MissionTransportConverter, passing the server; the per-kind converters shown
                // here override only CreateMission and CreateMissionTransport, which take
                // BLConstants. A null entry in the array matches no type pattern, so it reaches
                // the throw below, where mission.GetType() itself throws a NullReferenceException.
                case TEarnCompPointsMission earnCompPoints:
                    return new EarnCompPointsMissionTransportConverter().Create(earnCompPoints, server);
                case TPlayHandsMission playHands:
                    return new PlayHandsMissionTransportConverter().Create(playHands, server);
                // The two tournament kinds round-trip only their names through their own
                // converters; no other field of theirs is read or written there.
                case TPlayTournamentsMission playTournaments:
                    return new PlayTournamentsMissionTransportConverter().Create(playTournaments, server);
                case TKickPlayersMission kickPlayers:
                    return new KickPlayersMissionTransportConverter().Create(kickPlayers, server);
                case TGetSpecificCombinationMission getSpecificCombination:
                    return new GetSpecificCombinationMissionTransportConverter().Create(getSpecificCombination, server);
                case TEnterLobbyMission enterLobby:
                    return new EnterLobbyMissionTransportConverter().Create(enterLobby, server);
                // Transport and model names differ for some kinds. TExchangeCpMission is handled
                // by the same converter as the ExchangeCompPointsMission model in CreateTransport,
                // and the same is true below for TPlayRoundInCasinoGamesMission with
                // PlayRoundsMission and TEarnCpLevelMission with EarnLevelMission. Search by
                // converter, not by name.
                case TExchangeCpMission exchangeComp:
                    return new ExchangeCompPointsMissionTransportConverter().Create(exchangeComp, server);
                case TGenerateRakeMission generateRake:
                    return new GenerateRakeMissionTransportConverter().Create(generateRake, server);
                case TPlayRoundInCasinoGamesMission playCasinoRounds:
                    return new PlayRoundsMissionTransportConverter().Create(playCasinoRounds, server);
                case TPlaceBetsInCasinoGamesMission placeBet:
                    return new PlaceBetsMissionTransportConverter().Create(placeBet, server);
                case TAccumulateWinningsInCasinoGamesMission accumulateWinnings:
                    return new AccumulateWinningsMissionTransportConverter().Create(accumulateWinnings, server);
                case TGetWinningStreakInCasinoGamesMission getWinningStreak:
                    return new GetWinningStreakMissionTransportConverter().Create(getWinningStreak, server);
                case TEarnCpLevelMission earnCompLevels:
                    return new EarnLevelMissionTransportConverter().Create(earnCompLevels, server);
                case TBluffAtCashTablesMission BluffAtCashTable:
                    return new BluffAtCashTablesMissionTransportConverter().Create(BluffAtCashTable, server);
                case TGoAllInAtCashTablesMission GoAllInAtCashTable:
                    return new GoAllInAtCashTablesMissionTransportConverter().Create(GoAllInAtCashTable, server);
                // This kind's converter is named WinHandsAgainstCombinationTransportConverter,
                // without the word Mission that the other converters carry, which matters when
                // looking it up.
                case TWinHandsAgainstCombinationMission WinHandsAgainstCombination:
                    return new WinHandsAgainstCombinationTransportConverter().Create(WinHandsAgainstCombination, server);

            }

            // Reached only when no case matched. The whole parameter conversion then fails, so no
            // mission is silently lost.
            throw new TorsatraException($"Unknown mission type: {mission.GetType()}");
        }

        /// <summary>
        /// This is the reverse of Create. The two switches must list the same mission types so that
        /// every mission can round-trip.
        /// </summary>
        private static TAbstractMission CreateTransport(Mission mission, BLConstants constants)
        {
            // Matches the model's runtime type, so a subclass of one of these model classes is
            // caught by its base's case. A null mission matches no case and fails at
            // mission.GetType() with a NullReferenceException.
            switch (mission)
            {
                // Each CreateTransport called here is the inherited public method, given
                // BLConstants; the kick and tournament converters build a new, empty transport
                // object in their CreateMissionTransport overrides.
                case EarnCompPointsMission earnCompPoints:
                    return new EarnCompPointsMissionTransportConverter().CreateTransport(earnCompPoints, constants);
                case PlayHandsMission playHands:
                    return new PlayHandsMissionTransportConverter().CreateTransport(playHands, constants);
                case PlayTournamentsMission playTournaments:
                    return new PlayTournamentsMissionTransportConverter().CreateTransport(playTournaments, constants);
                case KickPlayersMission kickPlayers:
                    return new KickPlayersMissionTransportConverter().CreateTransport(kickPlayers, constants);
                case GetSpecificCombinationMission getSpecificCombination:
                    return new GetSpecificCombinationMissionTransportConverter().CreateTransport(getSpecificCombination,
                        constants);
                case EnterLobbyMission enterLobby:
                    return new EnterLobbyMissionTransportConverter().CreateTransport(enterLobby, constants);
                case ExchangeCompPointsMission exchangeComp:
                    return new ExchangeCompPointsMissionTransportConverter().CreateTransport(exchangeComp, constants);
                case GenerateRakeMission generateRake:
                    return new GenerateRakeMissionTransportConverter().CreateTransport(generateRake, constants);
                // PlayRoundsMission is the model for TPlayRoundInCasinoGamesMission, and
                // EarnLevelMission below is the model for TEarnCpLevelMission. For each kind, both
                // directions use the same converter class.
                case PlayRoundsMission playRounds:
                    return new PlayRoundsMissionTransportConverter().CreateTransport(playRounds, constants);
                case PlaceBetsMission placeBet:
                    return new PlaceBetsMissionTransportConverter().CreateTransport(placeBet, constants);
                case AccumulateWinningsMission accumulateWinnings:
                    return new AccumulateWinningsMissionTransportConverter().CreateTransport(accumulateWinnings,
                        constants);
                case GetWinningStreakMission getWinningStreak:
                    return new GetWinningStreakMissionTransportConverter().CreateTransport(getWinningStreak, constants);
                case EarnLevelMission earnCompLevels:
                    return new EarnLevelMissionTransportConverter().CreateTransport(earnCompLevels, constants);
                case BluffAtCashTablesMission BluffAtCashTable:
                    return new BluffAtCashTablesMissionTransportConverter().CreateTransport(BluffAtCashTable,
                        constants);
                case GoAllInAtCashTablesMission GoAllInAtCashTable:
                    return new GoAllInAtCashTablesMissionTransportConverter().CreateTransport(GoAllInAtCashTable,
                        constants);
                case WinHandsAgainstCombinationMission WinHandsAgainstCombination:
                    return new WinHandsAgainstCombinationTransportConverter().CreateTransport(
                        WinHandsAgainstCombination, constants);
            }

            // An unsupported model type stops the save with an exception instead of sending a
            // message without that mission.
            throw new TorsatraException($"Unknown mission type: {mission.GetType()}");
        }
    }
}
