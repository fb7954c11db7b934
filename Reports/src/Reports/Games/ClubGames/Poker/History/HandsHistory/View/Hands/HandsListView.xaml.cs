/*
 * Code-behind for the hands list. When the grid raises a change of VisibleRowCount, it stores on
 * that grid, through an attached property, whether any rows are visible. Changes to any other
 * property are ignored.
 */
using DevExpress.Xpf.Grid;
using System.ComponentModel;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Hands
{
	internal partial class HandsListView : UserControl
	{
		public HandsListView()
		{
			InitializeComponent();
		}

		private void DataControlBase_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != nameof(DataControlBase.VisibleRowCount))
			{
				return;
			}

			var dataControlBase = (DataControlBase)sender;
			// For example, a filter that leaves 0 rows sets the flag to false, and any positive
			// count sets it to true.
			dataControlBase.SetValue(TreeListControlHelper.HasVisibleRowsProperty, dataControlBase.VisibleRowCount > 0);
		}
	}
}
