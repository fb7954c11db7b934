/*
 * Wizard model for a slot machine, adding coin value, game name, machine name, room and a
 * used-parameters selector to BLBaseGameParametersWizard. A wizard built from the server alone
 * starts empty. One built from a TSlotMachineWizard transport, such as the object the edit action
 * gets back from the server, copies those values. ConverToTransport lets the base class fill the
 * common fields first, then writes the slot-specific ones.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    internal class BLSlotMachineWizard : BLBaseGameParametersWizard
    {
        private Money coinValue;

        public Money CoinValue
        {
            get { return coinValue; }
            set { coinValue = value; }
        }    
        
        private string gameName;

        public string GameName
        {
            get { return gameName; }
            set { gameName = value; }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        
        private BLBaseGUID roomID;

        public BLBaseGUID RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }

        private string roomName;
        public string RoomName
        {
            get { return roomName; }
            set { roomName = value; }
        }
        
        private TypesSelector usedGameParameters;
        
        public TypesSelector UsedGameParameters
        {
            get { return usedGameParameters; }
            set { usedGameParameters = value; }
        }

        /// <summary>
        /// Only the used-parameters selector is filled here, from its dictionary; coinValue, names
        /// and roomID stay null.
        /// </summary>
        public BLSlotMachineWizard( IServer server ) : base( server )
        {
            usedGameParameters = TLConverter.GetTypesSelector( "DYID_USED_GAME_PARAMETERS", server, true );
        }

        protected BLSlotMachineWizard( TSlotMachineWizard transport, IServer server )
            : base( transport, server )
        {
            // coinValue stays null when the transport carries none.
            if ( transport.coinValue != null )
                coinValue = TLConverter.GetMoney( transport.coinValue );
            name = transport.name;
            roomName = transport.roomName;
            gameName = transport.gameName;

            // Rebuilds the selector from the same dictionary, using the transport's
            // usedGameParameters for the selection.
            usedGameParameters = TLConverter.GetTypesSelector( "DYID_USED_GAME_PARAMETERS", server, transport.usedGameParameters );

            roomID = transport.roomGuid.GetBaseGUID();
            roomName = transport.roomName;
        }

        protected override TAbstractGameParametersWizard ConverToTransport()
        {
            var wizard = new TSlotMachineWizard();

            // Fills the base-class fields on the new transport before the slot-specific fields are
            // set.
            InitTransport( wizard );

            wizard.name = TLConverter.PrepareString( name );
            wizard.gameName = gameName;

            // The game config is looked up by gameName, so a game must be chosen before
            // conversion.
            var gameConfig = SessionDataCache.Instance[server].GetCasinoGameWizardConfigs( gameName );
            // The coin value is sent only when that game's config marks it editable; otherwise the
            // field is null whatever the wizard holds.
            wizard.coinValue = gameConfig.CoinValueEditable ? TLConverter.PrepareMoney( coinValue ) : null;
            wizard.usedGameParameters = TLConverter.PrepareSelected( usedGameParameters );
            wizard.roomGuid = TLConverter.PrepareGuid( roomID );
            wizard.roomName = TLConverter.PrepareString( roomName );
            
            return wizard;
        }
    }
}
