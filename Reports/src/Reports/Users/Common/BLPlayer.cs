/*
 * Player record that can be built from TPlayer, TGamer, TUser or TAgentInfo transports, from
 * another BLUser or blank, and converted back into TPlayer or TGamer. The TPlayer constructor
 * chains through the TUser one, which sets Account from Name and Network from Face, then adds the
 * player-only fields. The other constructors leave those getter-only fields at their defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class BLPlayer : BLUser
	{
		public BLPlayer(TPlayer player, IServer server) : this((TUser) player, server)
		{
			Email = player.email;
			Ssn = player.ssn;
			// Without a level in the transport, CompPointsLevel stays null, and GetPlayer then
			// sends null too.
			if (player.compPointsLevel != null)
				CompPointsLevel = new BLPlayerLevelName(player.compPointsLevel);
			Sex = TLConverterBase.GetBaseGUID(player.sex);
			EmailConfirmed = player.emailConfirmed;
			ReactivateDate = player.reactivationDate;
			Trusted = player.trusted;
			PreferredWallet = TLConverterBase.GetBaseGUID(player.preferredWallet);
			// A missing attribute list stays null rather than empty; each entry becomes a
			// PlayerAttribute bound to this server.
			Attributes = player.attributes?.Select(attribute => new PlayerAttribute(attribute, server)).ToList();
		}
		
		public BLPlayer(TGamer obj, IServer server):
			base(server)
		{
			Account = obj.login;
			Alias = Account;
			FullName = string.Empty;
			NickName = obj.nickname;
			// The user id is turned into a GUID for this server, so GetGamer can send it back
			// through Guid.GetGuid.
			Guid = TLConverter.GetGUID(server, obj.userId);
		}
		
		public BLPlayer(TUser obj, IServer server) : base(obj, server)
		{
			Account = this.Name;
			Network = Face;
		}

		public BLPlayer(BLUser obj, IServer server) :
			base(server)
		{
			Account = obj.Name;
			Alias = obj.Alias;
			NickName = obj.NickName;
			FullName = obj.FullName;
			// The source Guid is copied only when set; otherwise the one the base constructor left
			// stays.
			if (obj.Guid != null)
				Guid = obj.Guid;
		}

		public BLPlayer(IServer server) :
			base(server)
		{
			Account = string.Empty;
			Alias = string.Empty;
			FullName = string.Empty;
			NickName = string.Empty;
			Guid = new BLGUID(server);
		}

		public BLPlayer(TAgentInfo transport, IServer server) : base(transport, server)
		{
		}
		
		public string Account { get; set; }
		public string Email { get; }
		public string Ssn { get; }
		public string Network { get; set; }
		public string IdentifyName => Account;
		public BLPlayerLevelName CompPointsLevel { get; }
		public bool EmailConfirmed { get; }
		public bool Trusted { get; }

		public BLBaseGUID Sex { get; set; }
		public DateTime? ReactivateDate { get; }
		public BLBaseGUID PreferredWallet { get; set; }
		public IReadOnlyList<PlayerAttribute> Attributes { get; }

		#region Converter
		public TPlayer GetPlayer()
		{
			// Only the fields listed are sent back: a null ShortId goes as 0, and Email,
			// EmailConfirmed, Trusted, ReactivateDate and Attributes are not included.
			return new TPlayer()
			{
				nickName = NickName,
				login = Account,
				alias = Alias,
				fullName = FullName,
				guid = Guid.GetGuid(),
				status = TLConverter.PrepareGuid(Status),
				ssn = Ssn,
				face = TLConverter.PrepareString(Network),
				sex = TLConverter.PrepareGuid(Sex),
				shortId = ShortId ?? 0,
				compPointsLevel = CompPointsLevel?.CreateTransport(),
				preferredWallet = TLConverter.PrepareGuid(PreferredWallet)
			};
		}
		
		public TGamer GetGamer()
		{
			return new TGamer
			{
				login = Account,
				nickname = NickName,
				userId = Guid.GetGuid()
			};
		}

		public override string GetCaption()
		{
			return "Player " + IdentifyName;
		}
		#endregion
	}
}
