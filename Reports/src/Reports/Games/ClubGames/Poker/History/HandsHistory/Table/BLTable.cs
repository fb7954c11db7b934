using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table
{
	/// <summary>
	/// A table of a hand history (the hand's actions, its summary): header, body and footer rows
	/// of cells.
	/// </summary>
	internal class BLTable
	{
		public BLTable(TTable transport, IServer server)
		{
			Header = CreateRows(transport?.header, server);
			Rows = CreateRows(transport?.rows, server);
			Footer = CreateRows(transport?.footer, server);
		}

		public IReadOnlyList<IReadOnlyList<BLCell>> Header { get; }

		public IReadOnlyList<IReadOnlyList<BLCell>> Rows { get; }

		public IReadOnlyList<IReadOnlyList<BLCell>> Footer { get; }

		/// <summary>
		/// The table's text: a column per cell of its widest row, captioned by its first header row,
		/// and a row per body and footer row.
		/// </summary>
		public DataTable ToDataTable()
		{
			var table = new DataTable();
			var captions = Header.FirstOrDefault() ?? new BLCell[0];
			int width = Header.Concat(Rows).Concat(Footer).Select(row => row.Count).DefaultIfEmpty(0).Max();
			for (int column = 0; column < width; column++)
			{
				string caption = column < captions.Count ? captions[column].Content : null;
				table.Columns.Add(string.IsNullOrEmpty(caption) || table.Columns.Contains(caption) ? "Column" + (column + 1) : caption);
			}

			foreach (var row in Rows.Concat(Footer))
			{
				table.Rows.Add(row.Select(cell => (object)cell.Content).ToArray());
			}

			return table;
		}

		private static IReadOnlyList<IReadOnlyList<BLCell>> CreateRows(TRows rows, IServer server)
		{
			return (rows?.rows ?? new TCell[0][])
				.Select(row => (IReadOnlyList<BLCell>)(row ?? new TCell[0]).Select(cell => BLCell.Create(cell, server)).ToList())
				.ToList();
		}
	}
}
