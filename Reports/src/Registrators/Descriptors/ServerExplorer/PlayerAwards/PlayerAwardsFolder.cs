using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerAwards
{
	/// <summary>
	/// Top-level "Player awards" folder: the medals, with the awards of the medals selected below them.
	/// </summary>
	[Feature(FeatureKeys.PLAYER_AWARDS)]
	public class PlayerAwardsFolder : ReportFolder
	{
		public PlayerAwardsFolder() : base("Player awards", new MedalsDescriptor())
		{
		}
	}
}
