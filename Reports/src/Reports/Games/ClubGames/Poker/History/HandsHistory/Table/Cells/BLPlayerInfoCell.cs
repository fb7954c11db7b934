/*
 * Copies one seated player's hand-history cell from its transport. The gamer and third-party soft
 * names are resolved through the server, and the last captcha and ban are wrapped when present.
 * Every value is set once in the constructor and read-only afterwards.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	/// <summary>
	/// A seated player: who, how the hand went for them, and the last captcha and ban set on them.
	/// </summary>
	internal class BLPlayerInfoCell : BLCell
	{
		public BLPlayerInfoCell(TPlayerInfoCell transport, IServer server)
			: base(transport)
		{
			// The gamer is resolved through the server, while the nickname below is the
			// transport's own string.
			Gamer = transport.gamer.GetGamer(server);
			Nickname = transport.nickname;
			Bot = transport.bot;
			Winner = transport.winner;
			Busted = transport.busted;
			SitOut = transport.sitOut;
			BountyJpWin = transport.bountyJpWin;
			KoWin = transport.koWin;
			DisconnectionProtected = transport.disconnectionProtected;
			// A null id array gives an empty list. Each id is looked up in the
			// DYID_THIRD_PARTY_SOFT dictionary, and the names keep the order of the ids.
			ThirdPartySoft = (transport.thirdPartySoft ?? new TGuid[0])
				.Select(id => TLConverter.GetDictionaryValueByKey("DYID_THIRD_PARTY_SOFT", id, server)).ToList();
			// A missing captcha or ban stays null, which the per-player PlayerTooltipViewModel
			// constructor treats as no line.
			LastCaptcha = transport.lastCaptcha == null ? null : new BLCaptcha(transport.lastCaptcha);
			LastSetBan = transport.lastSetBan == null ? null : new BLBanInfo(transport.lastSetBan);
		}

		public BLGamer Gamer { get; }

		public string Nickname { get; }

		public bool Bot { get; }

		public bool Winner { get; }

		public bool Busted { get; }

		public bool SitOut { get; }

		public bool BountyJpWin { get; }

		public bool KoWin { get; }

		public bool DisconnectionProtected { get; }

		public IReadOnlyCollection<string> ThirdPartySoft { get; }

		public BLCaptcha LastCaptcha { get; }

		public BLBanInfo LastSetBan { get; }
	}
}
