/*
 * Holds the user's criteria for the prepaid card list and writes them into a
 * TPrepaidCardListFilter. GetTransport creates the transport object and passes it to InitFilter.
 * InitFilter converts and copies each criterion of its own, then hands the same object to the base
 * filter. The series number field is marked NonSerialized, unlike the other criteria.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common;
	using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using System;
	using System.Runtime.Serialization;

	[Serializable]
	[Paging]
	[ClassVersion("1.6")]
	internal class BLPrepaidCardFilter : BLPrepaidCardsBaseFilter
	{
		private BLDateTimeRange activationDate;

		private string activator;

		private string cardNumber;

		private BLDateTimeRange creationDate;

		private string creator;

		/// <summary>
		/// Ties the status choices to the DYID_PREPAID_CARD_STATUS dictionary, which BLPrepaidCard
		/// also uses to decode a card's status.
		/// </summary>
		[DictionarySelector("DYID_PREPAID_CARD_STATUS", true)]
		private ListSelector status;

		private string owner;

		/// <summary>
		/// Excluded from field serialization by this attribute, so the series number is not kept
		/// with the other criteria.
		/// </summary>
		[NonSerialized]
		private string seriesNumber;

		protected BLPrepaidCardFilter(IServer server) : base(server)
		{
		}

		/// <summary>
		/// Deserialization is left wholly to the base constructor; this class reads no fields of
		/// its own here.
		/// </summary>
		protected BLPrepaidCardFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		protected BLPrepaidCardFilter()
		{
		}

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
			// The cast throws InvalidCastException if a different filter type is passed in;
			// GetTransport passes a TPrepaidCardListFilter.
			TPrepaidCardListFilter tprepaidCardListFilter = (TPrepaidCardListFilter)baseFilter;
			// Both date ranges are converted with false as the second argument, and the creation
			// range below uses the same value.
			tprepaidCardListFilter.activationDate = TLConverter.PrepareDateRange(this.activationDate, false);
			tprepaidCardListFilter.activator = TLConverter.PrepareString(this.activator);
			tprepaidCardListFilter.cardNumber = TLConverter.PrepareString(this.cardNumber);
			tprepaidCardListFilter.creationDate = TLConverter.PrepareDateRange(this.creationDate, false);
			tprepaidCardListFilter.creator = TLConverter.PrepareString(this.creator);
			// The selected statuses are sent as an array of GUIDs.
			tprepaidCardListFilter.status = TLConverter.PrepareGUIDArray(this.status);
			tprepaidCardListFilter.owner = TLConverter.PrepareString(this.owner);
			tprepaidCardListFilter.seriesNumber = TLConverter.PrepareString(this.seriesNumber);
			// This class's fields are written before the base call, and whatever the base returns
			// is returned to the caller.
			return base.InitFilter(tprepaidCardListFilter);
        }

        public override object GetTransport()
		{
			TPrepaidCardListFilter tprepaidCardListFilter = new TPrepaidCardListFilter();
			// InitFilter's return value is ignored; the method returns the instance it created, so
			// the fields must be written into that same object.
			this.InitFilter(tprepaidCardListFilter);
			return tprepaidCardListFilter;
		}

		[DescriptionText("Utilization/Cancelation\nperiod")]
		[DisplayText("Utilization/Cancelation\ndate period")]
		[FilterCategory]
		public BLDateTimeRange ActivationDate
		{
			get
			{
				return this.activationDate;
			}
			set
			{
				this.activationDate = value;
			}
		}

		[FilterCategory]
		[DisplayText("Utilized/Canceled by")]
		[EditMaskString(EditMaskKeys.Text)]
		public string Activator
		{
			get
			{
				return this.activator;
			}
			set
			{
				this.activator = value;
			}
		}

		[DisplayText("Card number")]
		[EditMaskString(EditMaskKeys.TextCaseInsensitive)]
		[FilterCategory]
		public string CardNumber
		{
			get
			{
				return this.cardNumber;
			}
			set
			{
				this.cardNumber = value;
			}
		}

		[FilterCategory]
		[DescriptionText("Creation period")]
		[DisplayText("Creation date period")]
		public BLDateTimeRange CreationDate
		{
			get
			{
				return this.creationDate;
			}
			set
			{
				this.creationDate = value;
			}
		}

		[EditMaskString(EditMaskKeys.Text)]
		[DisplayText("Creator")]
		[FilterCategory]
		public string Creator
		{
			get
			{
				return this.creator;
			}
			set
			{
				this.creator = value;
			}
		}

		[DisplayText("Status")]
		[FilterCategory]
		public ListSelector Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}

		[FilterCategory]
		[DisplayText("Owner")]
		[EditMaskString(EditMaskKeys.Text)]
		public string Owner
		{
			get
			{
				return this.owner;
			}
			set
			{
				this.owner = value;
			}
		}

		/// <summary>
		/// The edit mask for the series matches text from its start and ignores case, while the
		/// card number matches without case anywhere.
		/// </summary>
		[EditMaskString(EditMaskKeys.TextCaseInsensitiveStartOnly)]
		[FilterCategory]
		[DisplayText("Series number")]
		public string SeriesNumber
		{
			get
			{
				return this.seriesNumber;
			}
			set
			{
				this.seriesNumber = value;
			}
		}

		/// <summary>
		/// Names the filter properties in the order they are shown, with Wallets first.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				"Wallets",
				"CreationDate",
				"ActivationDate",
				"CardNumber",
				"Creator",
				"Owner",
				"Activator",
				"Status",
				"SeriesNumber"
			};
		}
	}
}
