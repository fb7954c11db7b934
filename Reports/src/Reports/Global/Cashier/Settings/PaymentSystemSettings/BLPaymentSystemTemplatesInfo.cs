/*
 * Holds the e-mail template choice for one deposit notification type: the chosen template id, the
 * default template id, and a map of every selectable template in which the default is labelled
 * "(default)". Its transport form is just the chosen id, where null stands for the default.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
	internal class BLPaymentSystemTemplatesInfo : ITransportable<TGuid>
	{
		private readonly string defaultEmailTemplate;

		public BLPaymentSystemTemplatesInfo(TGuid templateId, TNamedEmailTemplate[] templateNames,
			TGuid defaultEmailTemplateId, string defaultEmailTemplate)
		{
			DefaultEmailTemplateId = defaultEmailTemplateId.GetBaseGUID();
			// For example, "Player deposit approved" becomes "Player deposit approved (default)".
			this.defaultEmailTemplate = defaultEmailTemplate + " (default)"; 
			// When no template has been chosen, the choice falls back to the default id.
			TemplateId = templateId != null ? templateId.GetBaseGUID() : DefaultEmailTemplateId;
			IDictionary<BLBaseGUID, string> templates = null;
			if (!templateNames.IsEmpty())
			{
				templates = new Dictionary<BLBaseGUID, string>(templateNames.Length);
				foreach (var guidAndItem in templateNames)
					templates.Add(guidAndItem.guid.GetBaseGUID(), guidAndItem.name);
			}
			SetTemplates(templates);
		}

		/// <summary>
		/// Adds the default first and then the named templates. Dictionary.Add throws if a named
		/// template reuses the default's id or another template's id. The chosen id is reset to the
		/// default only when named templates exist and the choice is not among them. With no named
		/// templates, the chosen id is kept without any check.
		/// </summary>
		private void SetTemplates(IDictionary<BLBaseGUID, string> templates)
		{
			AllTemplates = new Dictionary<BLBaseGUID, string>();
			if (DefaultEmailTemplateId != null)
				AllTemplates.Add(DefaultEmailTemplateId, defaultEmailTemplate);
			if (templates.IsEmpty())
				return;
			foreach (var pair in templates)
				AllTemplates.Add(pair.Key, pair.Value);
			if (TemplateId != null && !AllTemplates.ContainsKey(TemplateId))
				TemplateId = DefaultEmailTemplateId;
		}

		public BLBaseGUID TemplateId { get; set; }
		public IDictionary<BLBaseGUID, string> AllTemplates { get; private set; }
		public BLBaseGUID DefaultEmailTemplateId { get; private set; }

		/// <summary>
		/// Returns null both when nothing is chosen and when the default is chosen, so the
		/// transport carries an id only for a non-default choice.
		/// </summary>
		public TGuid CreateTransport()
		{
			if (TemplateId == null)
				return null;
			return TemplateId.Equals(DefaultEmailTemplateId) ? null : TLConverter.PrepareGuid(TemplateId);
		}
	}
}
