/*
 * Collects the changes to one player's deposit limits into two lists, rows to update and rows to
 * delete. It packs them with the player's GUID into a TSetPlayerDepositLimitsArgs transport.
 * Callers fill the lists through the read-only properties before calling CreateTransport.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    class BLSetPlayerDepositLimitsArgs : ITransportable<TSetPlayerDepositLimitsArgs>
    {
        private readonly BLBaseGUID playerId;
        /// <summary>
        /// The lists are created once and never replaced, so the properties always hand out these
        /// same instances and callers add to them in place.
        /// </summary>
        private readonly List<BLDepositLimitsEditable> updates = new List<BLDepositLimitsEditable>();
        private readonly List<BLDepositLimitsEditable> deletes = new List<BLDepositLimitsEditable>();

        public BLSetPlayerDepositLimitsArgs(BLBaseGUID playerId)
        {
            this.playerId = playerId;
        }

        public List<BLDepositLimitsEditable> Updates
        {
            get { return updates; }
        }

        public List<BLDepositLimitsEditable> Deletes
        {
            get { return deletes; }
        }

        public TSetPlayerDepositLimitsArgs CreateTransport()
        {
            return new TSetPlayerDepositLimitsArgs
            {
                playerGuid = playerId.PrepareGuid(),
                toUpdate = updates.PrepareBizObjectListToTransportArray<TDepositLimits, BLDepositLimitsEditable>(),
                toDelete = deletes.PrepareBizObjectListToTransportArray<TDepositLimits, BLDepositLimitsEditable>()
            };
        }
    }
}
