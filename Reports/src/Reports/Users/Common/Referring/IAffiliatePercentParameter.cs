namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
	/// <summary>
	/// A parameter of an affiliate revenue program as the percents form edits it: a percent or an
	/// amount in a wallet's currency.
	/// </summary>
	internal interface IAffiliatePercentParameter
	{
		string ProgramName { get; }

		string Parameter { get; }

		decimal Value { get; set; }
	}
}
