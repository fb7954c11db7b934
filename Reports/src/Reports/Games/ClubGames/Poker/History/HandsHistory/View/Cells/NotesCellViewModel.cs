/*
 * Wraps a notes cell's notes, turning each one into a NoteViewModel in the same order.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class NotesCellViewModel : CellViewModel
	{
		public NotesCellViewModel(BLPlayerNotesCell cell) : base(cell)
		{
			// When the cell has no notes list, Notes stays null. HasNotes then evaluates null > 0,
			// which is false, so the view sees no notes.
			if (cell.Notes != null)
			{
				Notes = new ObservableCollection<NoteViewModel>(cell.Notes.Select(note => new NoteViewModel(note)));
			}
		}
		
		public ObservableCollection<NoteViewModel> Notes { get; }

		public bool HasNotes => Notes?.Count > 0;
	}
}
