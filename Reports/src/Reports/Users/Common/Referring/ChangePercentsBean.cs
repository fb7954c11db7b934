using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
	/// <summary>
	/// What the percents form shows and what the user set in it: the parameters of the revenue
	/// programs, each with its value, and for the default percents whether they stay defaults.
	/// </summary>
	internal class ChangePercentsBean
	{
		public enum PercentsType
		{
			AffPercents,
			Default
		}

		public PercentsType SelectedPercentsType { get; set; }

		/// <summary>
		/// The form of a value the form accepts.
		/// </summary>
		public ValidityData ValueMask { get; set; }

		public IReadOnlyList<IAffiliatePercentParameter> Percents { get; set; }

		/// <summary>
		/// Default percents only: true keeps them as the defaults of new affiliates, false applies
		/// them to the existing affiliates.
		/// </summary>
		public bool ByDefault { get; set; } = true;

		public Action Save { get; set; }

		public Action<bool> OnLoad { get; set; }

		public Action<bool> OnSave { get; set; }
	}
}
