using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	/// <summary>
	/// A player's action: its name from the session's action configs (the cell's text for a kind
	/// they do not name), its amount, in big blinds too, and its marks: aggressive, leaving the
	/// hand, folded, punished by a ban or a kick.
	/// </summary>
	internal class ActionCellViewModel : CellViewModel
	{
		public ActionCellViewModel(BLActionCell cell, decimal blind, BLBanTypes banTypes, BLHandHistoryActionType actionTypes,
			IReadOnlyDictionary<BLBaseGUID, BLHandHistoryActionTypeConfig> actionConfigs)
			: base(cell)
		{
			BLHandHistoryActionTypeConfig config = null;
			if (cell.ActionType != null)
			{
				actionConfigs?.TryGetValue(cell.ActionType, out config);
			}

			Name = config != null ? new ActionName(config.DisplayName, config.FullName) : new ActionName(cell.Content, cell.Content);
			Aggressive = config?.Aggressive ?? false;
			Exit = config?.Exit ?? false;
			Folded = actionTypes?.Fold.Equals(cell.ActionType) == true;
			Amount = cell.Amount;
			AmountInBb = blind > 0 && cell.Amount != null ? cell.Amount / blind : null;
			AllIn = !string.IsNullOrEmpty(cell.AllInType);
			Kicked = cell.BanType != null && banTypes?.KickFromTournament.Equals(cell.BanType) == true;
			Banned = cell.BanType != null && !Kicked;
		}

		public ActionName Name { get; }

		public decimal? Amount { get; }

		public decimal? AmountInBb { get; }

		public bool Aggressive { get; }

		public bool Exit { get; }

		public bool Folded { get; }

		public bool AllIn { get; }

		public bool Banned { get; }

		public bool Kicked { get; }
	}
}
