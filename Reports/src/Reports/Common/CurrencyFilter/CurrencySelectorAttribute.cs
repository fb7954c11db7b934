/*
 * Field attribute describing a currency selector: which wallet attributes it covers, whether the
 * user's preferred currency is shown, and an optional game meta type. Each public constructor
 * wraps one or more WalletAttribute values in a WalletAttributes. The protected one takes a ready
 * WalletAttributes for subclasses such as the All, Games, General and Jackpot variants.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
	[System.AttributeUsage(AttributeTargets.Field)]
	internal class CurrencySelectorAttribute : SelectorAttribute
	{
		public WalletAttributes WalletAttributes { get; }

		public bool ShowUserPreferred { get; }

		public GameMetaType GameMetaTypeKeys { get; }

		/// <summary>
		/// Takes any number of wallet attributes; ShowUserPreferred and GameMetaTypeKeys keep their
		/// defaults.
		/// </summary>
		public CurrencySelectorAttribute(params WalletAttribute[] walletAttributes)
		{
			this.WalletAttributes = new WalletAttributes(walletAttributes);
		}

		/// <summary>
		/// optional is the showUserPreferred flag under the name its callers give it.
		/// </summary>
		public CurrencySelectorAttribute(WalletAttribute walletAttributes, bool optional = false)
		{
			this.WalletAttributes = new WalletAttributes(new WalletAttribute[] { walletAttributes });
			this.ShowUserPreferred = optional;
		}

		/// <summary>
		/// The only constructor that sets GameMetaTypeKeys; ShowUserPreferred stays false.
		/// </summary>
		public CurrencySelectorAttribute(WalletAttribute walletType, GameMetaType gameType)
		{
			this.WalletAttributes = new WalletAttributes(new WalletAttribute[] { walletType });
			this.GameMetaTypeKeys = gameType;
		}

		protected CurrencySelectorAttribute(WalletAttributes walletAttributes, bool showUserPreferred = false)
		{
			this.WalletAttributes = walletAttributes;
			this.ShowUserPreferred = showUserPreferred;
		}
	}
}
