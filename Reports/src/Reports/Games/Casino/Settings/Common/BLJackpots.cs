/*
 * Holds a list of jackpot settings and a shared jackpots percentage, either filled from a
 * TJackpots transport or built empty and then added to through AddJackpot. Converting back sends
 * only the jackpots whose Changed flag is set, while the percentage is always sent.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    internal class BLJackpots : ITransportable<TJackpots>
    {
        private double jackpotsPercent;
        private readonly List<BLJackpotSettings> jackpots = new List<BLJackpotSettings>();

        public BLJackpots()
        {
            this.jackpotsPercent = 0.0;
        }

        public BLJackpots(TJackpots transport, IServer server)
        {
            // A null jackpots array leaves the list empty instead of failing.
            if (transport.jackpots != null)
            {
                foreach (var jackpot in transport.jackpots)
                {
                    this.jackpots.Add(new BLJackpotSettings(jackpot, server));
                }
            }
            this.jackpotsPercent = transport.jackpotsPercent;
        }

        /// <summary>
        /// Returns a read-only view of the live list: later AddJackpot calls show through it, but
        /// callers cannot add or remove through it.
        /// </summary>
        public ICollection<BLJackpotSettings> Jackpots
        {
            get
            {
                return this.jackpots.AsReadOnly();
            }
        }

        public void AddJackpot(BLJackpotSettings jackpot)
        {
            this.jackpots.Add(jackpot);
        }

        public double JackpotsPercent
        {
            get { return this.jackpotsPercent; }
            set { this.jackpotsPercent = value; }
        }
        
        private static bool FindChangedJackpots(BLJackpotSettings jackpotSettings)
        {
            return jackpotSettings.Changed;
        }

        public TJackpots CreateTransport()
        {
            var transport = new TJackpots();
            
            // When the list is empty or no jackpot is marked changed, transport.jackpots is left
            // unset. For example, three jackpots with only the second one changed produce a
            // one-element array.
            if (!CollectionUtils.IsEmpty(this.jackpots))
            {
                var changedJackpots = this.jackpots.FindAll(FindChangedJackpots);

                if (!CollectionUtils.IsEmpty(changedJackpots))
                {
                    transport.jackpots = TLConverter.PrepareBizObjectListToTransportArray
                        <TJackpot, BLJackpotSettings>(changedJackpots);
                }
            }

            transport.jackpotsPercent = this.jackpotsPercent;
            return transport;
        }
    }
}
