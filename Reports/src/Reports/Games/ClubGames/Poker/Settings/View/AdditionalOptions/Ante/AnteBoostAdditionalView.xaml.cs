/*
 * WPF user control code-behind that adds no state or behavior of its own.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Ante
{
	/// <summary>
	///     Interaction logic for AnteBoostAdditionalView.xaml
	/// </summary>
	public partial class AnteBoostAdditionalView : UserControl
	{
		public AnteBoostAdditionalView()
		{
			// Builds the XAML-defined elements; named element fields stay null until this runs.
			this.InitializeComponent();
		}
	}
}
