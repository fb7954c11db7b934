/*
 * Rummy variant of PayoutTableActionLogic. It plugs the rummy repository into the shared payout
 * table workflow that the base class drives.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.PayoutTables;
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.PayoutTables
{
    class RummyPayoutTableActionLogic : PayoutTableActionLogic
    {      
        public RummyPayoutTableActionLogic(IServer server)
        : base(server)
        {
        }

        /// <summary>
        /// Factory hook that returns a new RummyPayoutTableRepository on each call, using the
        /// server field inherited from the base class. The base logic's service calls therefore use
        /// the rummy method ids.
        /// </summary>
        protected override BasePayoutTableRepository GetPayoutTableService()
        {
            return new RummyPayoutTableRepository(server);
        }

        public override void Create(ICollection<BLBaseGUID> types)
        {
            throw new NotImplementedException();
        }
    }
}
