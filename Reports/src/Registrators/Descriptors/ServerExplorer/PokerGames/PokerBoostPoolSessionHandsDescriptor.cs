using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The hands of a player's session in a boost pool, opened in the detailed hand history from the
	/// chosen one on.
	/// </summary>
	public class PokerBoostPoolSessionHandsDescriptor : PokerSessionHandsDescriptor
	{
		public override string Title => "Boost pool session hands";
		public override Type TargetObjectType => typeof(PlayerBoostPokerHandReport);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Boost pools history (Server Explorer)");
	}
}
