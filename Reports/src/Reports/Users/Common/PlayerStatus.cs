namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	/// <summary>
	/// Account status of a player; PlayerStatusEnumConverter maps each to the server's status id.
	/// </summary>
	internal enum PlayerStatus
	{
		Active,
		Deleted,
		Failed,
		Locked,
		Pending,
		Restricted
	}
}
