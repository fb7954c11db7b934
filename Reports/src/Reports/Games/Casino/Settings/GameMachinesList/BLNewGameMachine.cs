/*
 * Editable model of one slot machine that the base transportable class turns into a TSlotMachine.
 * A new machine gets defaults from the server's session data, while an existing one is copied
 * field by field from a BLGameMachine. Verify reports input errors as messages. ConverToTransport
 * builds the transport and adds creator and holder only when they were copied from an existing
 * machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    internal class BLNewGameMachine : BLBaseLogicTransportable<TSlotMachine>, IBizObjectVerificator
    {
        /// <summary>
        /// New-machine defaults: disabled, not in test mode, jackpot on, zero bank and a coin value
        /// of 0.1. The empty name makes Verify fail until a name is entered. gameName, weightTable
        /// and AvailabilityType stay null.
        /// </summary>
        public BLNewGameMachine( IServer server )
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            // Takes the first face key of the session's faces dictionary as the default; an empty
            // dictionary makes First throw.
            face = sessionData.FacesDictionary.Keys.First();
            machineName = "";
            gainLossPercent = 0;
            bankPayoutPercent = 82;
            bankAmount = new Money( 0 );
            enable = false;
            testMode = false;
            useJackpot = true;
            coinValue = new Money( 0.1m );
        }

        /// <summary>
        /// The only constructor that sets creator and player, which are readonly, so a machine
        /// built from a server alone never sends creator or holder.
        /// </summary>
        public BLNewGameMachine( BLGameMachine machine )
        {
            face = machine.Face;
            bankAmount = machine.Bank;
            machineName = machine.MachineName;
            bankPayoutPercent = machine.PayoutPercent;
            gameName = machine.GameName;
            gainLossPercent = machine.GainLossPrecent;
            enable = machine.Enabled;
            testMode = machine.TestMode;
            useJackpot = machine.UseJackpot;
            coinValue = machine.CoinValue;
            creator = machine.Creator;
            player = machine.Player;
            // The GUID is wrapped in a new BLGUID instead of reusing the machine's object.
            Guid = new BLGUID( machine.Guid );
            weightTable = machine.WeightTable;
            AvailabilityType = machine.AvailabilityType;
        }

        public BLBaseGUID AvailabilityType { get; set; }

        private string face;

        public string Face
        {
            get { return face; }
            set { face = value; }
        }        

        private string machineName;

        public string MachineName
        {
            get { return machineName; }
            set { machineName = value; }
        }        

        private double bankPayoutPercent;

        public double BankPayoutPercent
        {
            get { return bankPayoutPercent; }
            set { bankPayoutPercent = value; }
        }

        private Money bankAmount;

        public Money BankAmount
        {
            get { return bankAmount; }
            set { bankAmount = value; }
        }        
        
        private bool enable;

        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
        
        private bool testMode;

        public bool TestMode
        {
            get { return testMode; }
            set { testMode = value; }
        }

        private bool useJackpot;

        public bool UseJackpot
        {
            get { return useJackpot; }
            set { useJackpot = value; }
        }

        private Money coinValue;

        public Money CoinValue
        {
            get { return coinValue; }
            set { coinValue = value; }
        }       

        /// <summary>
        /// Has no property, so it cannot be edited: it is 0 for a new machine, or the existing
        /// machine's value, and is sent through PrepareDecimal.
        /// </summary>
        private readonly Decimal gainLossPercent;

        private readonly BLGamer creator;

        private readonly BLPlayer player;

        private BLBaseGUID weightTable;

        public BLBaseGUID WeightTable
        {
            get { return weightTable; }
            set { weightTable = value; }
        }

        private String gameName;

        public String GameName
        {
            get { return gameName; }
            set { gameName = value; }
        }

        /// <summary>
        /// Returns an empty collection when the input is valid and one message per failure
        /// otherwise. A name of only spaces fails the trimmed-empty check. A coin value of 0.1
        /// passes, while 0 or any negative value fails. coinValue itself must be non-null, since
        /// its Value is read.
        /// </summary>
        public ICollection<string> Verify()
        {
            ICollection<string> errors = new List<string>();
            if ( StringUtils.IsTrimmedEmptyString( machineName ) )
                errors.Add( "Game Machine Name" + Resources.CANT_BE_EMPTY );

            if ( coinValue.Value <= 0 )
                errors.Add( "Coin Value" + Resources.CANT_BE_EMPTY );

            return errors;
        }

        /// <summary>
        /// Converts the editable fields in one initializer; money and GUID values go through
        /// TLConverter, while face, name, game name, payout percent and flags are copied as they
        /// are.
        /// </summary>
        protected override TSlotMachine ConverToTransport()
        {
            var machine = new TSlotMachine
                {
                    face = face,
                    availabilityType = TLConverter.PrepareGuid( AvailabilityType ),
                    gameName = gameName,
                    name = machineName,
                    gainLossPercent = TLConverter.PrepareDecimal( gainLossPercent ),
                    payoutPercent = bankPayoutPercent,
                    bankAmount = TLConverter.PrepareMoney( bankAmount ),
                    active = enable,
                    testMode = testMode,
                    useJackpot = useJackpot,
                    coinValue = TLConverter.PrepareMoney( coinValue ),
                    weightTable = TLConverter.PrepareGuid( weightTable ),
                };

            if ( creator != null )
            {
                // The creator's transport GUID is overwritten afterwards with
                // GetGuidWithoutEmptyCheck, so it is set from creator.Guid whatever
                // CreateTransport put there.
                machine.creator = creator.CreateTransport();
                machine.creator.guid = creator.Guid.GetGuidWithoutEmptyCheck();
            }

            if ( player != null )
            {
                // The holder is the player's gamer transport, with its GUID likewise replaced from
                // player.Guid.
                machine.holder = player.GetGamer();
                machine.holder.guid = player.Guid.GetGuidWithoutEmptyCheck();
            }

            return machine;
        }
    }
}
