/*
 * Holds the chargeback history report's search criteria as editable properties described by
 * attributes, and turns them into a TChargebackFilter for the server. Each property reads and
 * writes one private field. GetTransport later reads those fields, runs each through a TLConverter
 * preparer and passes the result to the inherited InitFilter. GetOrderProperties names the
 * properties as plain strings, so a renamed property must also be renamed there. The
 * SerializationInfo constructor is the standard one used to restore a serialized filter.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks
{
	[Serializable]
	[Paging]
	[ClassVersion("1.4")]
	internal class BLChargebackFilter : BLOperationListFilter
	{
		protected BLChargebackFilter(IServer server) : base(server)
		{
		}

		protected BLChargebackFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		/// <summary>
		/// Builds a new transport on every call. ShortId is copied as it is, while the strings,
		/// GUIDs, selectors and the date range each go through their TLConverter preparer.
		/// </summary>
		public override object GetTransport()
		{
			TChargebackFilter tChargebackFilter = new TChargebackFilter
			{
				faces = TLConverter.PrepareNetworkNamesArray(networkNames),
				paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes),
				shortId = shortId,
				userLogin = TLConverter.PrepareString(userLogin),
				depositId = TLConverter.PrepareGuid(depositId),
				depositStartPeriod = TLConverter.PrepareDateRange(depositStartPeriod, false),
				initiatorLogin = TLConverter.PrepareString(initiatorLogin),
				internalId = TLConverter.PrepareGuid(internalId),
				userTypes = TLConverter.PrepareGUIDArray(userTypes),
				paymentMeansNumber = TLConverter.PrepareString(paymentMeansNumber)
			};
			// Runs after the chargeback-specific fields are set, so the inherited criteria go onto
			// the same object that is returned.
			InitFilter(tChargebackFilter);
			return tChargebackFilter;
		}

		[FilterCategory]
		[DisplayText("Deposit ID")]
		[EditMaskString(EditMaskKeys.GUID)]
		public string DepositId
		{
			get
			{
				return depositId;
			}
			set
			{
				depositId = value;
			}
		}

		[FilterCategory]
		[DisplayText("Deposit finish date period")]
		public BLDateTimeRange DepositStartPeriod
		{
			get
			{
				return depositStartPeriod;
			}
			set
			{
				depositStartPeriod = value;
			}
		}

		[FilterCategory]
		[DisplayText("Initiator login")]
		[EditMaskString(EditMaskKeys.PlayerLogin)]
		public string InitiatorLogin
		{
			get
			{
				return initiatorLogin;
			}
			set
			{
				initiatorLogin = value;
			}
		}

		/// <summary>
		/// The value is stored as a BLBaseGUID but shown as text through
		/// BLHelper.GuidToShortString. The setter keeps null as null and builds a BLBaseGUID from
		/// any other string.
		/// </summary>
		[FilterCategory]
		[DisplayText("Internal ID")]
		[EditMaskString(EditMaskKeys.InternalGUID)]
		public string InternalId
		{
			get
			{
				return BLHelper.GuidToShortString(internalId);
			}
			set
			{
				internalId = ((value == null) ? null : new BLBaseGUID(value));
			}
		}

		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter NetworkNames
		{
			get
			{
				return networkNames;
			}
			set
			{
				networkNames = value;
			}
		}

		[FilterCategory]
		[DisplayText("Payment means number")]
		[EditMaskString(EditMaskKeys.InternalGUID)]
		[AdminPermission(new string[]
		{
			"Show whole payment means number (instead of 4 last symbols)"
		})]
		public string PaymentMeansNumber
		{
			get
			{
				return paymentMeansNumber;
			}
			set
			{
				paymentMeansNumber = value;
			}
		}

		[FilterCategory]
		[DisplayText("Payment systems")]
		public ListSelector PaymentSystemTypes
		{
			get
			{
				return paymentSystemTypes;
			}
			set
			{
				paymentSystemTypes = value;
			}
		}

		[FilterCategory]
		[DisplayText("Short ID")]
		[Feature(new FeatureKeys[]
		{
			FeatureKeys.SHORT_ID
		})]
		[EditMaskString(EditMaskKeys.NA)]
		public int? ShortId
		{
			get
			{
				return shortId;
			}
			set
			{
				shortId = value;
			}
		}

		[FilterCategory]
		[DisplayText("User")]
		[EditMaskString(EditMaskKeys.PlayerLogin)]
		public string UserLogin
		{
			get
			{
				return userLogin;
			}
			set
			{
				userLogin = value;
			}
		}

		[FilterCategory]
		[DisplayText("User type")]
		[Feature(new FeatureKeys[]
		{
			FeatureKeys.AGENTS
		})]
		public ListSelector UserTypes
		{
			get
			{
				return userTypes;
			}
			set
			{
				userTypes = value;
			}
		}

		/// <summary>
		/// Gives the inherited period a chargeback label without a field of its own. It reads and
		/// writes ReportPeriodRange, so both names always hold the same value.
		/// </summary>
		[DisplayText("Chargeback finish date period")]
		public override BLDateTimeRange ReportPeriodWithTime
		{
			get
			{
				return ReportPeriodRange;
			}
			set
			{
				ReportPeriodRange = value;
			}
		}

		/// <summary>
		/// The strings must match property names exactly. Renaming a property without updating this
		/// list breaks the match.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				"ReportPeriodWithTime",
				"DepositStartPeriod",
				"Wallets",
				"UserTypes",
				"UserLogin",
				"ShortId",
				"PaymentSystemTypes",
				"PaymentMeansNumber",
				"DepositId",
				"InternalId",
				"InitiatorLogin",
				"NetworkNames"
			};
		}

		/// <summary>
		/// Leaves every criterion at its default, which is null for all the fields declared here.
		/// </summary>
		protected BLChargebackFilter()
		{
		}

		private string depositId;

		private BLDateTimeRange depositStartPeriod;

		private string initiatorLogin;

		private BLBaseGUID internalId;

		private FaceFilter networkNames;

		private string paymentMeansNumber;

		/// <summary>
		/// Both ListSelector fields are bound to a named dictionary through DictionarySelector.
		/// GetTransport turns the chosen entries into GUID arrays with PrepareGUIDArray.
		/// </summary>
		[DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
		private ListSelector paymentSystemTypes;

		private int? shortId;

		private string userLogin;

		[DictionarySelector("SYNTH_PLAYER_AND_AGENT_USER_TYPE", true)]
		private ListSelector userTypes;
	}
}
