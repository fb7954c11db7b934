/*
 * A view model for one player note that copies nickname, mark and text from the transport object.
 * All three properties are get-only, so they keep the values copied at construction.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class NoteViewModel : BaseViewModel
	{
		public NoteViewModel(BLHandPlayerNotes transport)
		{
			Nickname = transport.Nickname;
			Mark = transport.Mark;
			Text = transport.Text;
		}

		public string Nickname { get; }

		public string Mark { get; }
		
		public string Text { get; }
	}
}
