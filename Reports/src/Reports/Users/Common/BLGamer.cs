/*
 * Wraps a transport gamer record for the report layer, copying nickname, user type, user id and
 * login when built. ConverToTransport builds a new TGamer with only the nickname and user id,
 * removing the bot prefix added in the constructor.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class BLGamer : BLBaseEditable<TGamer>
	{
		public BLGamer(TGamer obj, IServer server):
			base(obj, server)
		{
			nickname = obj.nickname;
			userType = TLConverterBase.GetBaseGUID(obj.userType);
			// Bot accounts show the ¤ sign before the nickname.
			if (SessionDataCache.Instance[server].Constants.UserTypes.Bot.Equals(userType))
			{
				botSymbol = Char.ConvertFromUtf32(0x00A4); // ¤ sign
				// The prefix stays in the field; the converter removes it before sending
				// the nickname back.
				nickname = botSymbol + nickname;
			}
			userId = TLConverter.GetGUID(server, obj.userId);
			this.login = obj.login;
		}

		public string Nickname
		{
			get { return nickname; }
			// A bot's edited value is sent without its leading prefix if it has one, and unchanged
			// otherwise.
			set { nickname = value; }
		}

		private string nickname;

		/// <summary>
		/// Null for every non-bot user, so ConverToTransport sends such nicknames unchanged.
		/// </summary>
		private readonly string botSymbol;

		public BLGUID UserId
		{
			get { return userId; }
		}

		private readonly BLGUID userId;

		public BLBaseGUID UserType
		{
			get { return userType; }
		}

		private readonly BLBaseGUID userType;
		
		public string Login => login;

		private readonly string login;

		#region Converter

		protected override TGamer ConverToTransport()
		{
			// Login and user type are left unset in the returned object.
			return new TGamer
			{
				nickname = botSymbol != null && nickname != null && nickname.StartsWith(botSymbol, StringComparison.Ordinal)
					? nickname.Substring(botSymbol.Length)
					: nickname,
				userId = TLConverter.PrepareGuid(userId)
			};
		}

		#endregion
	}
}
