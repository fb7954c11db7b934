/*
 * Defines the transactions request-report filter in two forms. BLTransactionsReportFilter holds
 * the editable criteria and loads each list selector from a named server dictionary. Its
 * CreateTransport converts the criteria with TLConverter into a TTransactionsReportFilter, and
 * GetOrderProperties gives the property order. BLTransactionsReportFilterView goes the other way:
 * it turns a TTransactionsReportFilterView into labelled display values, using the same dictionary
 * names. The labels and order in its Properties mirror the DisplayText texts and
 * GetOrderProperties, so a new criterion needs matching entries in both classes.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TransactionsReport
{
	class BLTransactionsReportFilter : BLBaseRequestReportFilter
	{
		private BLDateTimeRange reportPeriod;
		private BLBaseGUID trackId;
		private ListSelector paymentSystems;
		private ListSelector statuses;
		private ListSelector operationType;
		private ListSelector userTypes;
		private string userLoginMask;
		private string initiatorAccountMask;
		private string externalId;
		private string paymentMeansNumber;
		private int? shortId;
		private FaceFilter face;
		private ListSelector currency;

		public BLTransactionsReportFilter(IServer server) : base(server)
		{
			reportPeriod = new BLDateTimeRange();
			// These dictionary names are the same ones the view class passes to FormatDictionary,
			// so keep each pair in step when changing either side.
			paymentSystems = TLConverter.GetListSelector("SYNTH_PAYMENT_SYSTEMS", server);
			statuses = TLConverter.GetListSelector("DYID_TRANSACTION_STATUSES", server);
			operationType = TLConverter.GetListSelector("DYID_TRANSACTION_OPERATIONS", server);
			userTypes = TLConverter.GetListSelector("DYID_USER_TYPE", server);
			face = new FaceFilter(server);
			currency = TLConverter.GetListSelector("DYID_CURRENCY", server);
		}

		/// <summary>
		/// Leaves every field null, unlike the public constructor, which builds the date range, the
		/// list selectors and the face filter.
		/// </summary>
		protected BLTransactionsReportFilter()
		{
		}

		[DisplayText("Reporting period")]
		public BLDateTimeRange ReportPeriod
		{
			get { return reportPeriod; }
			set { reportPeriod = value; }
		}

		[DisplayText("Currency")]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public ListSelector Currency
		{
			get { return currency; }
			set { currency = value; }
		}

		[DisplayText("Internal ID")]
		[EditMaskString(EditMaskKeys.GUID)]
		public string TrackId
		{
			// The ID is kept internally as a BLBaseGUID and exposed as a short string. Assigning
			// null clears it, and any other string is handed to the BLBaseGUID constructor.
			get { return BLHelper.GuidToShortString(trackId); }
			set { trackId = (value == null) ? null : new BLBaseGUID(value); }
		}

		[DisplayText("Payment systems")]
		public ListSelector PaymentSystems
		{
			get { return paymentSystems; }
			set { paymentSystems = value; }
		}

		[DisplayText("Statuses")]
		public ListSelector Statuses
		{
			get { return statuses; }
			set { statuses = value; }
		}

		[DisplayText("Operation")]
		public ListSelector OperationType
		{
			get { return operationType; }
			set { operationType = value; }
		}

		[DisplayText("User type")]
		[Feature(FeatureOperator.Not, FeatureKeys.AFFILIATE, FeatureKeys.AGENTS)]
		public ListSelector UserTypes
		{
			get { return userTypes; }
			set { userTypes = value; }
		}

		[DisplayText("User login mask")]
		[EditMaskString(EditMaskKeys.LoginMask)]
		public string UserLoginMask
		{
			get { return userLoginMask; }
			set { userLoginMask = value; }
		}

		[DisplayText("Initiator login mask")]
		[EditMaskString(EditMaskKeys.LoginMask)]
		public string InitiatorAccountMask
		{
			get { return initiatorAccountMask; }
			set { initiatorAccountMask = value; }
		}

		[DisplayText("External ID")]
		[EditMaskString(EditMaskKeys.ExternalName)]
		public string ExternalId
		{
			get => externalId;
			set => externalId = value;
		}

		[DisplayText("Payment means number")]
		[EditMaskString(EditMaskKeys.ExternalName)]
		public string PaymentMeansNumber
		{
			get => paymentMeansNumber;
			set => paymentMeansNumber = value;
		}

		/// <summary>
		/// Nullable so that leaving it empty is possible; CreateTransport copies it to the
		/// transport unchanged.
		/// </summary>
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		[EditMaskString(EditMaskKeys.SHORT_ID)]
		public int? ShortId
		{
			get { return shortId; }
			set { shortId = value; }
		}

		[DisplayText("Face")]
		public FaceFilter Face
		{
			get { return face; }
			set { face = value; }
		}
		public override WebDocPage WebDocPage
		{
			get { return WebDocPages.DOCS_URL_REQREPORTS_TRANSACTIONS; }
		}

		/// <summary>
		/// Builds the wire filter field by field. Selectors become GUID arrays, strings go through
		/// PrepareString, and the date range and track ID use their own converters. The face filter
		/// goes through PrepareNetworkNamesArray, and shortId is copied as it is. Because this is
		/// an expression body, each call returns a new transport object.
		/// </summary>
		public override TReportFilter CreateTransport() =>
			new TTransactionsReportFilter()
			{
				reportPeriod = TLConverter.PrepareDateRange(reportPeriod),

				currency = TLConverter.PrepareGUIDArray(currency),
				statuses = TLConverter.PrepareGUIDArray(statuses),
				paymentSystems = TLConverter.PrepareGUIDArray(paymentSystems),
				operationType = TLConverter.PrepareGUIDArray(operationType),

				initiatorAccountMask = TLConverter.PrepareString(initiatorAccountMask),
				userLoginMask = TLConverter.PrepareString(userLoginMask),
				userTypes = TLConverter.PrepareGUIDArray(userTypes),

				externalId = TLConverter.PrepareString(externalId),
				paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber),

				face = TLConverter.PrepareNetworkNamesArray(face),
				trackId = TLConverter.PrepareGuid(trackId),
				shortId = shortId
			};

		/// <summary>
		/// Gives the property order, which matches the label order in
		/// BLTransactionsReportFilterView.Properties; nameof keeps the names in step when
		/// properties are renamed.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(this.ReportPeriod),
				nameof(this.Currency),
				nameof(this.UserTypes),
				nameof(this.UserLoginMask),
				nameof(this.ShortId),
				nameof(this.PaymentSystems),
				nameof(this.PaymentMeansNumber),
				nameof(this.Statuses),
				nameof(this.OperationType),
				nameof(this.TrackId),
				nameof(this.ExternalId),
				nameof(this.InitiatorAccountMask),
				nameof(this.Face)
			};
		}
	}


	/// <summary>
	/// A read-only display form of a stored transactions filter; every field is set once, in the
	/// constructor, from the transport view.
	/// </summary>
	class BLTransactionsReportFilterView : BLBaseReportFilterView
	{
		private readonly string reportPeriod;
		private readonly string trackId;
		/// <summary>
		/// Each selector field holds the nullable tuple returned by FormatDictionary or
		/// FormatFaces, built from the chosen items together with the matching all-flag of the
		/// transport.
		/// </summary>
		private readonly (bool, IReadOnlyList<string>)? paymentSystems;
		private readonly (bool, IReadOnlyList<string>)? statuses;
		private readonly (bool, IReadOnlyList<string>)? operationType;
		private readonly (bool, IReadOnlyList<string>)? userTypes;
		private readonly string userLoginMask;
		private readonly string initiatorAccountMask;
		private readonly string externalId;
		private readonly string paymentMeansNumber;
		private readonly string shortId;
		private readonly (bool, IReadOnlyList<string>)? face;
		private readonly (bool, IReadOnlyList<string>)? currency;

		public BLTransactionsReportFilterView(TTransactionsReportFilterView transport, IServer server)
			: base(transport, server)
		{
			// Some transport field names differ from the filter's; for example operationTypes,
			// faces and currencies are plural here.
			reportPeriod = FormatDateRange(transport.reportPeriod);

			paymentSystems = this.FormatDictionary("SYNTH_PAYMENT_SYSTEMS", transport.paymentSystems, transport.allPaymentSystems);
			statuses = this.FormatDictionary("DYID_TRANSACTION_STATUSES", transport.statuses, transport.allStatuses);
			operationType = this.FormatDictionary("DYID_TRANSACTION_OPERATIONS", transport.operationTypes, transport.allOperationTypes);
			userTypes = this.FormatDictionary("DYID_USER_TYPE", transport.userTypes, transport.allUserTypes);
			face = FormatFaces(transport.faces, transport.allFaces);
			currency = this.FormatDictionary("DYID_CURRENCY", transport.currencies, transport.allCurrencies);
			trackId = FormatGuid(transport.trackId);
			externalId = transport.externalId;
			// The short ID and the track ID are formatted into strings, while the mask, external
			// ID and payment-means strings are copied as received.
			shortId = FormatNullable(transport.shortId);
			userLoginMask = transport.userLoginMask;
			initiatorAccountMask = transport.initiatorAccountMask;
			paymentMeansNumber = transport.paymentMeansNumber;
		}

		/// <summary>
		/// Each access builds a new list of 13 label and value pairs. The labels repeat the
		/// DisplayText texts of BLTransactionsReportFilter, with Internal ID standing for TrackId
		/// and Operation standing for OperationType.
		/// </summary>
		public override System.Collections.Generic.IReadOnlyList<(string,object)> Properties
		{
			get
			{
				return new System.Collections.Generic.List<(string,object)> {
					("Reporting period", reportPeriod),
					("Currency", currency),
					("User type", userTypes),
					("User login mask", userLoginMask),
					("Short ID", shortId),
					("Payment systems", paymentSystems),
					("Payment means number", paymentMeansNumber),
					("Statuses", statuses),
					("Operation", operationType),
					("Internal ID", trackId),
					("External ID", externalId),
					("Initiator login mask", initiatorAccountMask),
					("Face", face),
				};
			}
		}
	}
}
