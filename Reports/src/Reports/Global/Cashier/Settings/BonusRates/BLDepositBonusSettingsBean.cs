/*
 * Wraps the deposit bonus transport types in business-logic objects. BLDepositBonusSetting is a
 * read-only report view built from a transport row: formatted minimum amounts, selectors, bonus
 * memo texts and the player. BLDepositBonusSettingsEditable holds one half of a row, either the
 * first deposit or the next deposits; it converts to and from TDepositBonusSettings, clones bonus
 * settings one by one, and compares by value. BLDepositBonusSettingsRow pairs a first half with a
 * next half, converts and clones both, and counts as default only when both halves are.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
	[ClassVersion("1.11")]
	internal class BLDepositBonusSetting : BLReportBase
	{
	    /// <summary>
	    /// Each minimum amount is formatted with ServerFormatProvider, using its own half's
	    /// currency.
	    /// </summary>
	    protected BLDepositBonusSetting(TDepositBonusSettingsRow settings, IServer server) : base(settings, server)
		{
			var first = settings.first;
			PaymentSystem = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, first.paymentSystem);
			var currencyMoney = new CurrencyMoney(TLConverter.GetDecimal(first.minDepositAmount), new BLBaseGUID(first.currency));
            FirstMinDepositString = currencyMoney.ToString(ServerFormatProvider);
			Currency = TLConverter.GetTypesSelector("DYID_CURRENCY", server, first.currency);
			FirstDepositBonus =new BLTextSources(first.rewardsMemo, server);
			Player = TLConverter.GetPlayer(first.player, server);
			// Falls back to an empty name when the transport row has no player.
			PlayerName = Player != null ? Player.IdentifyName : string.Empty;
			var next = settings.next;
			var nextCurrencyMoney = new CurrencyMoney(TLConverter.GetDecimal(next.minDepositAmount), new BLBaseGUID(next.currency));
            NextMinDepositString = nextCurrencyMoney.ToString(ServerFormatProvider);
			NextDepositBonus = new BLTextSources(next.rewardsMemo, server);
		}

		protected BLDepositBonusSetting()
		{
		}

		[CommonCategory, DisplayText("Payment system")]
		public TypesSelector PaymentSystem { get; }

		[CommonCategory, DisplayText("Currency")]
		public TypesSelector Currency { get; }

		[CommonCategory, DisplayText("First deposit min amount")]
		public string FirstMinDepositString { get; }

		[CommonCategory, DisplayText("Next deposit min amount")]
		public string NextMinDepositString { get; }

		[CommonCategory, DisplayText("First deposit bonus")]
		public BLTextSources FirstDepositBonus { get; }

		[CommonCategory, DisplayText("Next deposits bonus")]
		public BLTextSources NextDepositBonus { get; }
		
		[CommonCategory]
		[DisplayText("Player")]
		public string PlayerName { get; }
        public BLPlayer Player { get; }

		public override string GetCaption()
		{
			return "Deposit Bonus Settings";
		}

		/// <summary>
		/// Sets the display order of the listed properties; PlayerName is not in this list.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[] {"PaymentSystem", "Currency", "FirstMinDepositString", "FirstDepositBonus", "NextMinDepositString", "NextDepositBonus"};
		}
	}

	internal class BLDepositBonusSettingsEditable : BLBaseLogicTransportable<TDepositBonusSettings>, ICloneable<BLDepositBonusSettingsEditable>
	{
		/// <summary>
		/// Replaced as a whole by the setter and by Clone, never changed in place.
		/// </summary>
		private IReadOnlyList<BLBaseBonusSetting> bonusSettings;

		/// <summary>
		/// Leaves both ids null and starts with an empty bonus list.
		/// </summary>
		public BLDepositBonusSettingsEditable()
		{
			bonusSettings = new List<BLBaseBonusSetting>();
		}

		public BLDepositBonusSettingsEditable(TDepositBonusSettings depositBonusSettings, IServer server)
			: base(depositBonusSettings)
		{
			Currency = TLConverterBase.GetBaseGUID(depositBonusSettings.currency);
			Default = depositBonusSettings.@default;
			MinDepositAmount = TLConverter.GetDecimal(depositBonusSettings.minDepositAmount);
			PaymentSystem = TLConverterBase.GetBaseGUID(depositBonusSettings.paymentSystem);
			bonusSettings = BonusSettingsTransportConverter.GetSettings(depositBonusSettings.bonusesSettings, server);
		}

		/// <summary>
		/// Copies only ids and Default, with an empty bonus list. Clone sets MinDepositAmount and
		/// copies the bonus list itself.
		/// </summary>
		private BLDepositBonusSettingsEditable(BLDepositBonusSettingsEditable settings)
		{
			PaymentSystem = settings.PaymentSystem;
			Currency = settings.Currency;
			Default = settings.Default;
			bonusSettings = new List<BLBaseBonusSetting>();
		}

		public BLBaseGUID Currency { get; }

		public BLBaseGUID PaymentSystem { get; }

		public bool Default { get; set; }

		public decimal MinDepositAmount { get; set; }

		public IReadOnlyList<BLBaseBonusSetting> BonusSettings
		{
			get { return bonusSettings; }
			set { bonusSettings = value; }
		}

		/// <summary>
		/// Default and MinDepositAmount go out together with the ids and the converted bonus list.
		/// </summary>
		protected override TDepositBonusSettings ConverToTransport()
		{
			return new TDepositBonusSettings
			{
				currency = TLConverter.PrepareGuid(this.Currency),
				@default = this.Default,
				minDepositAmount = TLConverter.PrepareDecimal(this.MinDepositAmount),
				paymentSystem = TLConverter.PrepareGuid(this.PaymentSystem),
				bonusesSettings = BonusSettingsTransportConverter.PrepareSettings(bonusSettings),
			};
		}

		/// <summary>
		/// A null or empty bonus list leaves the clone with the empty list from the private
		/// constructor; otherwise each bonus setting is cloned. For example, two settings A and B
		/// give a new list holding A.Clone() and B.Clone().
		/// </summary>
		public BLDepositBonusSettingsEditable Clone()
		{
			var clone = new BLDepositBonusSettingsEditable(this) {MinDepositAmount = MinDepositAmount};
			var settings = bonusSettings;
			if (settings != null && settings.Any())
			{
				clone.bonusSettings = bonusSettings.Select(bonusSetting => bonusSetting.Clone()).ToList();
			}

			return clone;
		}

		/// <summary>
		/// Compares ids, MinDepositAmount and the bonus settings position by position; Default is
		/// not compared. Counts are checked first, so both enumerators end together. For example,
		/// [A, B] and [B, A] are unequal unless A equals B.
		/// </summary>
		private bool Equals(BLDepositBonusSettingsEditable other)
		{
			if (!Equals(this.PaymentSystem, other.PaymentSystem) || !Equals(this.Currency, other.Currency) || this.MinDepositAmount != other.MinDepositAmount)
			{
				return false;
			}

			if (this.bonusSettings.Count != other.bonusSettings.Count)
			{
				return false;
			}
			var enumeratorThis = this.bonusSettings.GetEnumerator();
			var enumeratorOther = other.bonusSettings.GetEnumerator();
			while (enumeratorThis.MoveNext() && enumeratorOther.MoveNext())
			{
				if (!enumeratorThis.Current.Equals(enumeratorOther.Current))
				{
					return false;
				}
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != this.GetType())
				return false;
			return this.Equals((BLDepositBonusSettingsEditable) obj);
		}

		/// <summary>
		/// Uses only the two ids, which Equals also requires to match, so equal objects get equal
		/// hashes.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				return ((PaymentSystem != null ? PaymentSystem.GetHashCode() : 0) * 397) ^ (Currency != null ? Currency.GetHashCode() : 0);
			}
		}
	}

	internal class BLDepositBonusSettingsRow : ITransportable<TDepositBonusSettingsRow>, ICloneable<BLDepositBonusSettingsRow>
	{
		/// <summary>
		/// Used only by Clone, which fills both halves.
		/// </summary>
		private BLDepositBonusSettingsRow()
		{
		}

		/// <summary>
		/// Builds both halves from the transport row's first and next parts.
		/// </summary>
		protected BLDepositBonusSettingsRow(TDepositBonusSettingsRow settings, IServer server)
		{
			first = new BLDepositBonusSettingsEditable(settings.first, server);
			next = new BLDepositBonusSettingsEditable(settings.next, server);
		}
		
		private BLDepositBonusSettingsEditable first;

		public BLDepositBonusSettingsEditable First
		{
			get { return first; }
			set { first = value; }
		}

		private BLDepositBonusSettingsEditable next;

		public BLDepositBonusSettingsEditable Next
		{
			get { return next; }
			set { next = value; }
		}

		/// <summary>
		/// True only when both halves are default; the action logic marks a bean row as specific
		/// when this is false.
		/// </summary>
		public bool Default
		{
			get { return first.Default && next.Default; }
		}

		public BLDepositBonusSettingsRow Clone()
		{
			return new BLDepositBonusSettingsRow()
			{
				first = this.first.Clone(),
				next = this.next.Clone()
			};
		}

		/// <summary>
		/// The static object.Equals handles null halves and then calls the overridden Equals of
		/// BLDepositBonusSettingsEditable.
		/// </summary>
		private bool Equals(BLDepositBonusSettingsRow other)
		{
			return Equals(first, other.first) && Equals(next, other.next);
		}

		/// <summary>
		/// Serializes both halves through their own CreateTransport.
		/// </summary>
		public TDepositBonusSettingsRow CreateTransport()
		{
			return new TDepositBonusSettingsRow()
			{
				first = first.CreateTransport(),
				next = next.CreateTransport()
			};
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != this.GetType())
				return false;
			return this.Equals((BLDepositBonusSettingsRow) obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
