/*
 * Declares a report folder titled "Casino games" that groups eleven report descriptors, tagged
 * with the casino-games feature key.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

/// <summary>
/// The attribute ties the folder to the CASINO_GAMES feature key.
/// </summary>
[Feature(FeatureKeys.CASINO_GAMES)]
public class CasinoGamesFolder : ReportFolder
{
    /// <summary>
    /// Passes the title and a new instance of each descriptor to the base folder; the last
    /// descriptor comes from the Cashier namespace.
    /// </summary>
    public CasinoGamesFolder()
        : base(
            "Casino games",
            new GameSessionDescriptor(),
            new SlotGameDescriptor(),
            new GameRoomDescriptor(),
            new GameMachineDescriptor(),
            new GameMachineSettingsDescriptor(),
            new FreeGameSettingsDescriptor(),
            new JokerslotSubgameDescriptor(),
            new SlotChatMessagesDescriptor(),
            new CasinoGamesBalanceDescriptor(),
            new SlotTimeoutsSettingsDescriptor(),
            new Cashier.GameBankAdjustmentsDescriptor()
        )
    {
    }
}
