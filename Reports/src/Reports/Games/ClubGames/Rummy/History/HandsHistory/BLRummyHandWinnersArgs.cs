/*
 * Packs a table id and a collection of hand ids into a TRummyHandWinnersFilter transport,
 * converting both through TLConverter only when CreateTransport is called.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	internal class BLRummyHandWinnersArgs : ITransportable<TRummyHandWinnersFilter>
	{
		private readonly BLBaseGUID tableId;
		private readonly ICollection<BLBaseGUID> idList;

		public BLRummyHandWinnersArgs(BLBaseGUID tableId, ICollection<BLBaseGUID> idList)
		{
			this.tableId = tableId;
			// The collection is stored by reference, so changes made to it before CreateTransport
			// runs show up in the transport.
			this.idList = idList;
		}

		public TRummyHandWinnersFilter CreateTransport()
		{
			var transport = new TRummyHandWinnersFilter { tableId = TLConverter.PrepareGuid(tableId) };
			transport.idList = TLConverter.PrepareGUIDArray(idList);
			return transport;
		}
	}
}
