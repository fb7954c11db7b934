/*
 * Wraps a remote games list item together with a new enabled flag so that it can be sent to the
 * server as a TRemoteGamesListItem. Every value is copied from the wrapped item except enabled,
 * which comes from the constructor argument.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
	/// <summary>
	/// RemoteGame object with fields implementing ITransportableBO for quick transportation to server.
	/// </summary>
	class BLRemoteGamesListItemTransportable
		: BLBaseLogicTransportable<TRemoteGamesListItem>
	{
		/// <summary>
		/// Takes the place of item.Enabled in the transport object, so the item itself never has to
		/// be changed to request a new state.
		/// </summary>
		private readonly bool enabled;
		private readonly BLRemoteGamesListItem item;

		/// <summary>
		/// The item's Guid becomes the identity of the transportable object.
		/// </summary>
		public BLRemoteGamesListItemTransportable(BLRemoteGamesListItem item, bool enabled) : base(item.Guid)
		{
			this.item = item;
			this.enabled = enabled;
		}

		protected override TRemoteGamesListItem ConverToTransport()
		{
			// The totals and names go back exactly as they were read; only enabled can differ from
			// the item's own state.
			return new TRemoteGamesListItem
			{
				buyInSum = TLConverter.PrepareMoney(item.BuyInSum),
				betSum = TLConverter.PrepareMoney(item.BetSum),
				winSum = TLConverter.PrepareMoney(item.WinSum),
				houseRevenueSum = TLConverter.PrepareMoney(item.HouseRevenueSum),
				name = item.Name,
				payoutSum = TLConverter.PrepareMoney(item.PayoutSum),
				remoteSystemGuid = TLConverter.PrepareGuid(item.RemoteSystemGuid),
				remoteSystemName = item.RemoteSystemName,
				sessionsCount = item.SessionsCount,
				enabled = enabled
			};
		}
	}
}
