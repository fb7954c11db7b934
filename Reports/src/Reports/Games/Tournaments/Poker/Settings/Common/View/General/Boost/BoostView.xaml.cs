/*
 * Code-behind that loads the Boost view's XAML.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.Boost
{
	public partial class BoostView
	{
		public BoostView()
		{
			InitializeComponent();
		}
	}
}
