namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation
{
	/// <summary>
	/// A phone number with whether its owner verified it; null when the server does not verify
	/// phones.
	/// </summary>
	internal class PhoneWithConfirmation
	{
		public PhoneWithConfirmation(string number, bool? confirmed)
		{
			Number = number;
			Confirmed = confirmed;
		}

		public string Number { get; }

		public bool? Confirmed { get; }

		/// <summary>
		/// E.g. "+100 (not verified)"; the bare number when verification is not known.
		/// </summary>
		public override string ToString()
		{
			return Confirmed == false && !string.IsNullOrEmpty(Number) ? Number + " (not verified)" : Number;
		}
	}
}
