using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClubExplorer
{
	/// <summary>
	/// The explorer of one clan, opened by the clan links (ClanExplorerLink, and InitiatorExplorerLink
	/// for a clan initiator): the clan itself; no file names reports or actions of it.
	/// </summary>
	public class ClubExplorerDescriptor : ExplorerDescriptor
	{
		public override string Id => "ClubExplorer";
		public override string Name => "Club Explorer";
		public override string ShortName => "CE";
		public override ReportDescriptor RootReport => new ClanDescriptor();
	}
}
