using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The ids of the options of the casino games: shown in the machine lobby, in the room lobby,
    /// or with a gold jackpot.
    /// </summary>
    public class BLGamesConfigOptions
    {
        public BLGamesConfigOptions(TGamesConfigOptions options)
        {
            GoldJackpot = new BLBaseGUID(0, options.goldJackpot);
            MachineLobby = new BLBaseGUID(0, options.machineLobby);
            RoomLobby = new BLBaseGUID(0, options.roomLobby);
        }

        public BLBaseGUID GoldJackpot { get; }

        public BLBaseGUID MachineLobby { get; }

        public BLBaseGUID RoomLobby { get; }
    }
}
