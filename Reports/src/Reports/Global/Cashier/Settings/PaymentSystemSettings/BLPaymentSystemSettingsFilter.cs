/*
 * Defines the filter for the payment system settings report. It has four selectors: currencies,
 * enabled status, payment system types and faces the system is visible on. Attributes bind each
 * one to a dictionary or boolean selector, and each is exposed as a display property under the
 * filter category. GetTransport packs the current selections into a TPaymentSystemSettingsFilter.
 * The class carries the Serializable, NoPaging and ClassVersion attributes.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
	[Serializable]
	[NoPaging]
	[ClassVersion("1.1")]
	internal class BLPaymentSystemSettingsFilter : BLReportBaseFilter
	{
		[DictionarySelector("DYID_CURRENCY", true)]
		private ListSelector currencies;

		[BooleanSelector("Enabled", "Disabled")]
		private BooleanSelector status;

		[DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
		private ListSelector paymentSystemTypes;

		[DictionarySelector("SYNTH_FACES_NAMES_WITH_NOWHERE", true)]
		private ListSelector visibleOnFaces;
		
		protected BLPaymentSystemSettingsFilter(IServer server) : base(server) {}

		/// <summary>
		/// Lets a serialized filter be restored through the base class's SerializationInfo
		/// constructor.
		/// </summary>
		protected BLPaymentSystemSettingsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) {}

		protected BLPaymentSystemSettingsFilter() {}

		/// <summary>
		/// Currencies and payment system types are sent as GUID arrays and faces as a string array.
		/// Status is sent as the BooleanSelector's Selected value, so the status selector must be
		/// set before this is called.
		/// </summary>
		public override object GetTransport()
		{
			return new TPaymentSystemSettingsFilter
				{
					currencies = TLConverter.PrepareGUIDArray(currencies),
					status = status.Selected,
					paymentSystemTypes = TLConverter.PrepareGUIDArray(paymentSystemTypes),
					visibleOnFaces = TLConverter.PrepareArray<string>(visibleOnFaces)
				};
		}

		[FilterCategory]
		[DisplayText("Currency")]
		public ListSelector Currencies
		{
			get { return currencies; }
			set { currencies = value; }
		}

		[FilterCategory]
		[DisplayText("Status")]
		public BooleanSelector Status
		{
			get { return status; }
			set { status = value; }
		}

		[FilterCategory]
		[DisplayText("Payment systems")]
		public ListSelector PaymentSystemTypes
		{
			get { return paymentSystemTypes; }
			set { paymentSystemTypes = value; }
		}

		[FilterCategory]
		[DisplayText("Visible on faces")]
		public ListSelector VisibleOnFaces
		{
			get { return visibleOnFaces; }
			set { visibleOnFaces = value; }
		}

		/// <summary>
		/// The entries are property names that set the order of the filter fields. Renaming a
		/// property requires changing its string here as well.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
				{
					"PaymentSystemTypes",
					"Status",
					"Currencies",
					"VisibleOnFaces",
				};
		}
	}
}
