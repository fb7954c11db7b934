/*
 * Describes one row of the payment system settings report, built from a
 * TPaymentSystemSettingsReportRow. It turns enabled currency GUIDs into currency codes through the
 * server's SessionDataCache. It also lists the faces the system is enabled on, the faces with
 * specific settings and the payment-means limits, and it sets the column order. PaymentSystemId
 * has no display attributes; EditPaymentSystemSettingsAction reads it to open the editor.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
	[ClassVersion("1.3")]
	internal class BLPaymentSystemSettingsRow : BLReportBase
	{
		protected BLPaymentSystemSettingsRow(TPaymentSystemSettingsReportRow transport, IServer server)
			: base(transport, server)
		{
			PaymentSystemId = transport.paymentSystemGuid.GetBaseGUID();
			PaymentSystemName = transport.paymentSystemName;
			var currencies = transport.enabledCurrencies.GetGUIDsList();
			// The null-conditional leaves Currencies null when the transport has no GUID list,
			// instead of throwing.
			Currencies = currencies?
				.Select(item => SessionDataCache.Instance[Server].GetCurrencyCode(item)).ToList();
			// A disabled system shows no faces, even if the transport lists some. An enabled
			// system with no visibleOnFaces gets an empty list. For example, enabled false with
			// faces ["A"] gives an empty list, and enabled true with null faces also gives an
			// empty list.
			EnabledOn = transport.enabled ? transport.visibleOnFaces?.ToList() ?? new List<string>() : new List<string>();
			// Unlike EnabledOn, this stays null when the transport has no faces.
			FacesWithSpecificSettings = transport.facesWithSpecificSettings?.ToList();
			// Limits stay null when the transport has none, which matches the optional limits on
			// the settings model.
			Limits = transport.paymentMeansLimits != null ? new BLPaymentMeansLimits(transport.paymentMeansLimits) : null;
		}

		protected BLPaymentSystemSettingsRow() {}

		[CommonCategory]
		[DisplayText("Payment system")]
		public string PaymentSystemName { get; private set; }

		[CommonCategory]
		[DisplayText("Currencies")]
		public IReadOnlyList<string> Currencies { get; private set; }

		[CommonCategory]
		[DisplayText("Enabled On")]
		public IReadOnlyList<string> EnabledOn { get; private set; }
		
		[CommonCategory]
		[DisplayText("Limits")]
		public BLPaymentMeansLimits Limits { get; private set; }

		[CommonCategory]
		[DisplayText("Specific settings on faces ")]
		public IReadOnlyList<string> FacesWithSpecificSettings { get; private set; }

		public BLBaseGUID PaymentSystemId { get; private set; }

		public override string GetCaption()
		{
			return "Payment System Settings";
		}

		/// <summary>
		/// The column order is given by property name, so these strings must track any property
		/// renames.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
				{
					"PaymentSystemName", 
					"Currencies", 
					"EnabledOn", 
					"Limits",
					"FacesWithSpecificSettings",
				};
		}
	}
}
