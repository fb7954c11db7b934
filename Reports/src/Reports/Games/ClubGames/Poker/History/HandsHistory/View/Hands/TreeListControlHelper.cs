/*
 * Defines two attached bool properties for DevExpress tree lists, both defaulting to false.
 * HasVisibleRows is a plain flag with no change handler. SearchPanelVisible shows or hides the
 * tree list view's search panel whenever its value changes.
 */
using DevExpress.Xpf.Grid;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Hands
{
	public static class TreeListControlHelper
	{
		public static readonly DependencyProperty HasVisibleRowsProperty =
			DependencyProperty.RegisterAttached("HasVisibleRows", typeof(bool), typeof(TreeListControlHelper));

		public static readonly DependencyProperty SearchPanelVisibleProperty =
			DependencyProperty.RegisterAttached("SearchPanelVisible", typeof(bool), typeof(TreeListControlHelper), new FrameworkPropertyMetadata(SearchPanelVisibleChanged));

		/// <summary>
		/// The handler runs only when the value actually changes, so assigning the same value again
		/// does not show or hide the panel.
		/// </summary>
		private static void SearchPanelVisibleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			// The property must be attached to a TreeListView; on any other object this cast
			// throws InvalidCastException.
			var treeListView = (TreeListView)obj;

			if ((bool)e.NewValue)
			{
				treeListView.ShowSearchPanel(true);
			}
			else
			{
				treeListView.HideSearchPanel();
			}
		}

		public static bool GetHasVisibleRows(DependencyObject obj)
		{
			return (bool)obj.GetValue(HasVisibleRowsProperty);
		}
		
		public static void SetHasVisibleRows(DependencyObject obj, bool value)
		{
			obj.SetValue(HasVisibleRowsProperty, value);
		}
		
		public static bool GetSearchPanelVisible(DependencyObject obj)
		{
			return (bool)obj.GetValue(SearchPanelVisibleProperty);
		}
		
		public static void SetSearchPanelVisible(DependencyObject obj, bool value)
		{
			obj.SetValue(SearchPanelVisibleProperty, value);
		}
	}
}
