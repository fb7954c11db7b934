using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
	/// <summary>
	/// The name and description of a tournament setting in one language.
	/// </summary>
	internal class TournamentSettingName
	{
		public TournamentSettingName(BLBaseGUID language, string name)
		{
			Language = language;
			Name = name;
		}

		public BLBaseGUID Language { get; }

		public string Name { get; }

		public string Description { get; set; }
	}
}
