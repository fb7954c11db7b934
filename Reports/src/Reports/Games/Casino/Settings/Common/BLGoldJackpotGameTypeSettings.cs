/*
 * Holds the per-game settings of a gold jackpot, built from a TGoldJackpotGameTypeSetting and
 * comparable by game name for sorting. The constructor copies the counters and odds, converts the
 * money and the id, copies the target odds element by element, and looks up the display name in
 * the server's game names dictionary. Only MaxDeviancePercent can be changed afterwards.
 * CreateTransport writes every field except the looked-up game name into a new transport.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Dictionaries = Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    internal class BLGoldJackpotGameTypeSettings : ITransportable
        <TGoldJackpotGameTypeSetting>,
        IComparable<BLGoldJackpotGameTypeSettings>
    {
        private readonly int countRun;
        private readonly double currentOdds;
        private readonly BLBaseGUID gameId;
        private double maxDeviancePercent;
        private readonly BLTargetOdds[] targetOdds;
        private readonly Money totalRevenue;
        private readonly string gameName;

        public BLGoldJackpotGameTypeSettings(TGoldJackpotGameTypeSetting transport, IServer server)
        {
            this.countRun = transport.countRun;
            this.currentOdds = transport.currentOdds;
            this.gameId = new BLBaseGUID(transport.gameId);
            this.maxDeviancePercent = transport.maxDeviancePercent;
            this.totalRevenue =
                ServiceManager.Reports.Common.TLConverter.GetMoney(transport.totalRevenue, false);

            // The name is looked up once by game id and stored, so later changes to the dictionary
            // do not affect this instance.
            var gameNames = Dictionaries.AllDictionaries.Instance.GetDictionary("DYID_GAME_NAMES", server);
            gameName = gameNames[gameId];

            // Each TTargetOdds is wrapped in its own BLTargetOdds in the transport's order, and a
            // zero-length array gives an empty array here.
            int odds = transport.targetOdds.Length;
            targetOdds = new BLTargetOdds[odds];
            for (int i = 0; i < odds; ++i)
            {
                targetOdds[i] = new BLTargetOdds(transport.targetOdds[i]);
            }
        }

        public int CountRun
        {
            get
            {
                return countRun;
            }
        }

        public double CurrentOdds
        {
            get
            {
                return currentOdds;
            }
        }

        public BLBaseGUID GameId
        {
            get
            {
                return gameId;
            }
        }

        public double MaxDeviancePercent
        {
            get { return this.maxDeviancePercent; }
            set { this.maxDeviancePercent = value; }
        }

        /// <summary>
        /// The returned array is the internal one, so elements replaced in it reach the next
        /// CreateTransport.
        /// </summary>
        public BLTargetOdds[] TargetOdds
        {
            get { return targetOdds; }
        }

        public Money TotalRevenue
        {
            get
            {
                return totalRevenue;
            }
        }

        public string GameName
        {
            get { return gameName; }
        }

        public TGoldJackpotGameTypeSetting CreateTransport()
        {
            TGoldJackpotGameTypeSetting transport = new TGoldJackpotGameTypeSetting();
            transport.countRun = this.countRun;
            transport.currentOdds = this.currentOdds;
            transport.gameId = ServiceManager.Reports.Common.TLConverter.PrepareGuid(this.gameId);
            transport.maxDeviancePercent = this.maxDeviancePercent;
            transport.targetOdds = ServiceManager.Reports.Common.TLConverter.PrepareBizObjectListToTransportArray
                <TTargetOdds, BLTargetOdds>(this.targetOdds);
            transport.totalRevenue = ServiceManager.Reports.Common.TLConverter.PrepareMoney(this.totalRevenue);

            return transport;
        }

        /// <summary>
        /// Orders by game name using string.CompareTo, which is culture-sensitive. A null other
        /// throws NullReferenceException.
        /// </summary>
        public int CompareTo(BLGoldJackpotGameTypeSettings other)
        {
            return gameName.CompareTo(other.gameName);
        }
    }
}
