/*
 * Code-behind for a WPF user control that holds no state or logic.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Cap
{
	/// <summary>
	///     Interaction logic for CapAdditionalView.xaml
	/// </summary>
	public partial class CapAdditionalView : UserControl
	{
		public CapAdditionalView()
		{
			// Creates the content declared in the paired XAML file.
			this.InitializeComponent();
		}
	}
}
