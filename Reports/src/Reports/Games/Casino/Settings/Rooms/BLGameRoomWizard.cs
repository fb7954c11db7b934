/*
 * Wraps a room's parameter wizard from the server for the settings form. The room's name, game,
 * coin value, automatic machine creation and machine count are not edited here. ConverToTransport
 * copies them unchanged from the stored transport into a new TGameRoomWizard, then InitTransport
 * from the base class fills in what the base holds.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    /// <summary>
    /// A room's parameters as the settings form edits them, with the room's own values sent back
    /// as they came.
    /// </summary>
    internal class BLGameRoomWizard : BLBaseGameParametersWizard
    {
        private readonly TGameRoomWizard transport;

        public BLGameRoomWizard(TGameRoomWizard transport, IServer server)
            : base(transport, server)
        {
            this.transport = transport;
        }

        public string Name => transport.name;

        public string GameName => transport.gameName;

        /// <summary>
        /// The coin value is converted on every read and is not stored.
        /// </summary>
        public Money CoinValue => TLConverter.GetMoney(transport.coinValue);

        protected override TAbstractGameParametersWizard ConverToTransport()
        {
            var wizard = new TGameRoomWizard
            {
                coinValue = transport.coinValue,
                createGameMachinesAutomatically = transport.createGameMachinesAutomatically,
                gameMachinesNumber = transport.gameMachinesNumber,
                gameName = transport.gameName,
                name = transport.name,
                usedGameParameters = transport.usedGameParameters
            };
            InitTransport(wizard);
            return wizard;
        }
    }
}
