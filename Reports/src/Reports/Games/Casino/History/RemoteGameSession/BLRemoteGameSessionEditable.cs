/*
 * Holds an editable copy of a remote game session row for correction and sending back to the
 * server. The constructor copies values out of a BLRemoteGameSession. Comment, house revenue, bet,
 * win, bonus bet and game bonus bet get setters; the other values stay readonly and give context
 * and limits for checking. ConverToTransport builds a TRemoteGameSession that carries only those
 * six editable values. Verify checks the bet amounts against the overall bet and the buy-ins and
 * returns the messages for every failed check.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    class BLRemoteGameSessionEditable : BLBaseLogicTransportable<TRemoteGameSession>, IBizObjectVerificator
    {
        private Money houseRevenue;
        private Money bet;
        private Money bonusBet;
        private Money gameBonusBet;
        private Money win;
        private string comment;
        /// <summary>
        /// Readonly buy-ins are kept even though they are never sent, because Verify uses
        /// BonusBuyIn and GameBonusBuyIn as upper limits.
        /// </summary>
        private readonly Money buyIn;
        private readonly Money bonusBuyIn;
        private readonly Money gameBonusBuyIn;
        private readonly System.DateTime finishDate;
        private readonly Money payout;
        private readonly System.DateTime startDate;
        private readonly string playerNickname;
        private readonly string playerFullName;
        private readonly string remoteSystemName;
        private readonly string gameName;
        private readonly BLBaseGUID gameGuid;
        private readonly BLBaseGUID remoteSystemGuid;

        public BLRemoteGameSessionEditable(BLRemoteGameSession remoteGameSession)
        {
            // Wraps the source row's Guid in a new BLGUID for this object's identity.
            Guid = new BLGUID(remoteGameSession.Guid);
            houseRevenue = remoteGameSession.HouseRevenue;
            bet = remoteGameSession.Bet;
            bonusBet = remoteGameSession.BonusBet;
            gameBonusBet = remoteGameSession.GameBonusBet;
            win = remoteGameSession.Win;
            comment = remoteGameSession.Comment;
            buyIn = remoteGameSession.BuyIn;
            bonusBuyIn = remoteGameSession.BonusBuyIn;
            gameBonusBuyIn = remoteGameSession.GameBonusBuyIn;
            payout = remoteGameSession.Payout;
            // Rebuilding from Ticks keeps the same tick count, but the new DateTime has Kind
            // Unspecified whatever the source Kind was.
            finishDate = new System.DateTime(remoteGameSession.FinishDate.Ticks);
            startDate = new System.DateTime(remoteGameSession.StartDate.Ticks);
            playerNickname = remoteGameSession.PlayerNickname;
            playerFullName = remoteGameSession.PlayerFullName;
            remoteSystemName = remoteGameSession.RemoteSystemName;
            gameName = remoteGameSession.GameName;
            gameGuid = new BLBaseGUID(remoteGameSession.GameGuid);
            remoteSystemGuid = new BLBaseGUID(remoteGameSession.RemoteSystemGuid);
        }

        public Money BuyIn
        {
            get { return this.buyIn; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public System.DateTime FinishDate
        {
            get { return this.finishDate; }
        }

        public Money HouseRevenue
        {
            get { return houseRevenue; }
            set { houseRevenue = value; }
        }

        public Money Payout
        {
            get { return this.payout; }
        }

        public System.DateTime StartDate
        {
            get { return this.startDate; }
        }

        public Money Bet
        {
            get { return bet; }
            set { bet = value; }
        }

        public Money Win
        {
            get { return win; }
            set { win = value; }
        }

        public Money BonusBuyIn
        {
            get { return this.bonusBuyIn; }
        }

        public Money GameBonusBuyIn
        {
            get { return gameBonusBuyIn; }
        }

        public Money BonusBet
        {
            get { return bonusBet; }
            set { bonusBet = value; }
        }

        public Money GameBonusBet
        {
            get { return gameBonusBet; }
            set { gameBonusBet = value; }
        }

        public string RemoteSystemName
        {
            get { return remoteSystemName; }
        }

        public string GameName
        {
            get { return gameName; }
        }

        public BLBaseGUID GameGuid
        {
            get { return this.gameGuid; }
        }

        public BLBaseGUID RemoteSystemGuid
        {
            get { return this.remoteSystemGuid; }
        }

        public string PlayerInfo
        {
            // Combines the two stored player names, e.g. nickname "ace" and full name "John Smith"
            // give "ace (John Smith)".
            get { return $"{playerNickname} ({playerFullName})"; }
        }

        protected override TRemoteGameSession ConverToTransport()
        {
            // Only the editable fields are filled; dates, buy-ins, payout and names are not set
            // and keep the transport's default values.
            TRemoteGameSession transport = new TRemoteGameSession();
            transport.win = TLConverter.PrepareMoney(win);
            transport.bet = TLConverter.PrepareMoney(bet);
            transport.bonusBet = TLConverter.PrepareMoney(bonusBet);
            transport.gameBonusBet = TLConverter.PrepareMoney(gameBonusBet);
            transport.houseRevenue = TLConverter.PrepareMoney(houseRevenue);
            transport.comment = comment;
            return transport;
        }

        /// <summary>
        /// The four checks run independently and all failures are collected, so an empty list means
        /// the values are acceptable. Equal amounts pass. For example, Bet 50, BonusBet 60 and
        /// BonusBuyIn 40 give two messages: one for Bet and one for BM BuyIn.
        /// </summary>
        public ICollection<string> Verify()
        {
            var errors = new List<string>();
            if (bonusBet.Value > bet.Value)
            {
                errors.Add("BM Bet must be less than or equal to Bet");
            }
            if (bonusBet.Value > bonusBuyIn.Value)
            {
                errors.Add("BM Bet must be less than or equal to BM BuyIn");
            }
            // Game bonus bet has the same limits as bonus bet, checked against the main bet and
            // its own buy-in.
            if (gameBonusBet.Value > bet.Value)
            {
                errors.Add("GB Bet must be less than or equal to Bet");
            }
            if (gameBonusBet.Value > gameBonusBuyIn.Value)
            {
                errors.Add("GB Bet must be less than or equal to GB BuyIn");
            }
            return errors;
        }
    }
}
