/*
 * Keeps a GridControl's master rows expanded only where their detail has rows. Each time
 * ItemsSource changes, every visible master row is expanded, then collapsed again if its detail
 * shows no rows.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors
{
	public class AutoExpandMasterRowsBehavior : Behavior<GridControl>
	{
		protected override void OnAttached()
		{
			base.OnAttached();
			AssociatedObject.ItemsSourceChanged += OnGridControlItemsSourceChanged;
		}


		protected override void OnDetaching()
		{
			AssociatedObject.ItemsSourceChanged -= OnGridControlItemsSourceChanged;
			base.OnDetaching();
		}


		private void OnGridControlItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
		{
			for (int i = 0; i < AssociatedObject.VisibleRowCount; i++)
			{
				int rowHandle = AssociatedObject.GetRowHandleByVisibleIndex(i);

				AssociatedObject.ExpandMasterRow(rowHandle);

				// A null detail leaves the row expanded; only a detail with zero visible rows
				// collapses it.
				DataControlBase detail = AssociatedObject.GetDetail(rowHandle);
				if (detail != null && detail.VisibleRowCount == 0)
				{
					AssociatedObject.CollapseMasterRow(rowHandle);
				}
			}
		}
	}
}
