namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation
{
	/// <summary>
	/// An email address with whether its owner confirmed it; null when the server does not
	/// confirm emails.
	/// </summary>
	internal class EmailWithConfirmation
	{
		public EmailWithConfirmation(string email, bool? confirmed)
		{
			Email = email;
			Confirmed = confirmed;
		}

		public string Email { get; }

		public bool? Confirmed { get; }

		/// <summary>
		/// E.g. "a@b.c (not confirmed)"; the bare address when confirmation is not known.
		/// </summary>
		public override string ToString()
		{
			return Confirmed == false ? Email + " (not confirmed)" : Email;
		}
	}
}
