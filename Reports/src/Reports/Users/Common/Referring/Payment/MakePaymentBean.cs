using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring.Payment
{
	/// <summary>
	/// What the revenue payment form shows and what the user chose in it.
	/// </summary>
	internal class MakePaymentBean
	{
		public IReadOnlyList<string> Logins { get; set; }

		public string UserTypeText { get; set; }

		public bool CanIncludeAllSubAgents { get; set; }

		public string Comment { get; set; }

		/// <summary>
		/// The email template of the notice sent to the paid users; none: the server's default.
		/// </summary>
		public BLBaseGUID TemplateId { get; set; }

		public bool IncludeAllSubAgents { get; set; }

		public Action Save { get; set; }

		/// <summary>
		/// Raised when the server answered; true when the payment was made.
		/// </summary>
		public Action<bool> OnSave { get; set; }
	}
}
