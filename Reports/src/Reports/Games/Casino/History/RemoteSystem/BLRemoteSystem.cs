using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
	[ClassVersion("1.2")]
	internal class BLRemoteSystem : BLReportBase
	{
		/// <summary>
		/// Make new instance of the class from server transport object object.
		/// </summary>
		/// <param name="transport">The transport object from server.</param>
		/// <param name="server">The server instance</param>
		protected BLRemoteSystem(TRemoteSystem transport, IServer server)
			: base(transport, server)
		{
			// The integration type is resolved through the "DYID_INTEGRATION_TYPES" selector for
			// this server.
			IntegrationType = TLConverter.GetTypesSelector("DYID_INTEGRATION_TYPES", server, transport.integrationType);
			Login = transport.login;
			Name = transport.name;
			Password = transport.password;
			WebserviceUrl = transport.webserviceUrl;
			WebsiteUrl = transport.websiteUrl;
			DefaultWallet = TLConverterBase.GetBaseGUID(transport.defaultWallet);
			Wallets = TLConverterBase.GetGUIDsList(transport.wallets);
			AuthenticateReturnsPlayersDefaultWallet = transport.authenticateReturnsPlayersDefaultWallet;
			var sessionData = SessionDataCache.Instance[server];
			// The default wallet's currency is always listed first; other wallets follow in list
			// order. Equal currencies from different wallets are not merged. Example: default EUR,
			// wallets [EUR-wallet, USD] gives "EUR, USD" style text with EUR first.
			ICollection<string> currencies = new List<string> { sessionData.GetWalletCurrencyCode(DefaultWallet) };
			foreach (var wallet in Wallets)
			{
				// Skips the default wallet so it is not listed twice when Wallets also contains
				// it.
				if (!wallet.Equals(DefaultWallet))
				{
					currencies.Add(sessionData.GetWalletCurrencyCode(wallet));
				}
			}
			SupportedCurrencies = StringUtils.GetCommaSeparatedString(currencies);
			// These two values use transport fields named for a specific service, but are exposed
			// here under general names.
			SupportConvertedBalance = transport.supportConvertedBalanceInRsMasterGamingService3;
			CurrencyForConvertBalance = TLConverterBase.GetBaseGUID(transport.currencyForConvertBalanceInRsMasterGamingService3);
		}

		protected BLRemoteSystem()
		{
		}

		#region Читаются GridView

		/// <summary>
		/// Login
		/// </summary>
		[CommonCategory]
		[DisplayText("Login")]
		public string Login { get; }
		/// <summary>
		/// Integration type
		/// </summary>
		[CommonCategory]
		[DisplayText("Integration type")]
		public TypesSelector IntegrationType { get; }
		/// <summary>
		/// Remote system
		/// </summary>
		[CommonCategory]
		[DisplayText("Remote system")]
		public string Name { get; }
		/// <summary>
		/// Password
		/// </summary>
		[CommonCategory]
		[DisplayText("Password")]
		public string Password { get; }
		/// <summary>
		/// Webservice URL
		/// </summary>
		[CommonCategory]
		[DisplayText("Webservice URL")]
		[MemoString]
		public string WebserviceUrl { get; }
		/// <summary>
		/// Website URL
		/// </summary>
		[CommonCategory]
		[DisplayText("Website URL")]
		[MemoString]
		public string WebsiteUrl { get; }
		/// <summary>
		/// Supported currencies
		/// </summary>
		[CommonCategory]
		[DisplayText("Supported currencies")]
		[MemoString]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public string SupportedCurrencies { get; }

		#endregion

		/// <summary>
		/// Authenticate returns the player's default wallet.
		/// This value is not in the grid data.
		/// </summary>
		public bool AuthenticateReturnsPlayersDefaultWallet { get;  }

		/// <summary>
		/// Default wallet.
		/// This value is not in the grid data.
		/// </summary>
		public BLBaseGUID DefaultWallet { get; }

		/// <summary>
		/// Wallets
		/// This value is not in the grid data.
		/// </summary>
		public IReadOnlyList<BLBaseGUID> Wallets { get; }
		/// <summary>
		/// Support in Transaction request to RsMasterGamingService3 the Currency of transation to convert.
		/// This value is not in the grid data.
		/// </summary>
		public bool SupportConvertedBalance { get; }
		/// <summary>
		/// Currency for conversion transaction request to RsMasterGamingService3
		/// This value is not in the grid data.
		/// </summary>
		public BLBaseGUID CurrencyForConvertBalance { get; }

		/// <summary>
		/// Caption shown for this report.
		/// </summary>
		public override string GetCaption()
		{
			return "Remote Systems";
		}

		/// <summary>
		/// Column order for the grid. Of the grid-read properties, only these are listed.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
				{
					nameof(Name),
					nameof(IntegrationType),
					nameof(Login),
					nameof(Password),
					nameof(SupportedCurrencies),
					nameof(WebsiteUrl),
					nameof(WebserviceUrl)
				};
		}
	}
}
