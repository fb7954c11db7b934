using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
	/// <summary>
	/// Enumeration containing the categories of operations of performable in the admin console.
	/// </summary>
	internal enum AuditLogOperationCategory
	{
		/// <summary>
		/// Value of enumeration indicating the category of admin.
		/// </summary>
		Admin,

		/// <summary>
		/// Value of enumeration indicating the category of admin role.
		/// </summary>
		AdminRole,

		/// <summary>
		/// Value of enumeration indicating the category of cashier.
		/// </summary>
		Cashier,

		/// <summary>
		/// Value of enumeration indicating the category of clan.
		/// </summary>
		Clan,

		/// <summary>
		/// Value of enumeration indicating the category of comp points.
		/// </summary>
		CompPoints,

		/// <summary>
		/// Value of enumeration indicating the category of game machine.
		/// </summary>
		GameMachine,

		/// <summary>
		/// Value of enumeration indicating the category of player.
		/// </summary>
		Player,

		/// <summary>
		/// Value of enumeration indicating the category of tournaments.
		/// </summary>
		Tournaments,
	}
}
