/*
 * Builds a view model for every subcell of a multi-row cell through the shared factory, keeping
 * the subcells in their original order. It then collects the names of the subcells that became
 * ActionCellViewModel, dropping duplicates. HasActionNames reports whether at least one such name
 * was found.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class MultiRowCellViewModel : CellViewModel
	{
		public MultiRowCellViewModel(BLMultiRowCell multiRowCell, CellViewModelFactory factory) : base(multiRowCell)
		{
			Subcells = new ObservableCollection<CellViewModel>(multiRowCell.Subcells.Select(factory.Create));

			// Distinct keeps the first occurrence of each name, in subcell order, and treats two
			// names as equal when their Full text matches. For example, subcells with names whose
			// Full values are "Bet", "Call", "Bet" give two entries.
			var actionNames = Subcells.Where(cell => cell is ActionCellViewModel).Select(cell => ((ActionCellViewModel)cell).Name).Distinct(new ActionNameComparer());

			ActionNames = new ObservableCollection<ActionName>(actionNames);
		}

		public ObservableCollection<CellViewModel> Subcells { get; }

		public ObservableCollection<ActionName> ActionNames { get; }

		public bool HasActionNames => ActionNames.Count > 0;

		private class ActionNameComparer : IEqualityComparer<ActionName>
		{
			public bool Equals(ActionName first, ActionName next)
			{
				// The comparison is null-tolerant: two null names, or two names with null Full,
				// compare equal.
				return first?.Full == next?.Full;
			}

			public int GetHashCode(ActionName obj)
			{
				return obj.Full.GetHashCode();
			}
		}
	}
}
