using System;
using System.Collections;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	/// <summary>
	/// What the rummy hand history window and its action logic share: the hands, the selection,
	/// the page, and the calls each side makes to the other.
	/// </summary>
	internal class RummyHandHistoryBean
	{
		public string TableName { get; set; }

		public BLBaseGUID SelectedHandId { get; set; }

		public BLPlayerRummyHand SelectedHand { get; set; }

		/// <summary>
		/// Hands given by the report that opened the window, keyed by hand id.
		/// </summary>
		public IDictionary<BLBaseGUID, BLPlayerRummyHand> Hands { get; set; }

		public bool HandsLoadedFromReport { get; set; }

		public Utils.Pager Pager { get; set; }

		/// <summary>
		/// The page shown, numbered from 1; kept by the pager.
		/// </summary>
		public int PageNumber
		{
			get { return Pager.PageNumber; }
			set { Pager.PageNumber = value; }
		}

		public int PagesCount { get; set; }

		public IFormatProvider FormatProvider { get; set; }

		public IFormatProvider SummableValueFormatProvider { get; set; }

		public BLCaptchaResults CaptchaResults { get; set; }

		public IComparer MoneyComparer { get; set; }

		/// <summary>
		/// Window to logic: load the details of SelectedHandId, or load the page PageNumber.
		/// </summary>
		public Action SelectHand { get; set; }

		public Action LoadHands { get; set; }

		/// <summary>
		/// Logic to window: whether the call succeeded, and the hands or the details (null when
		/// there are none).
		/// </summary>
		public Action<bool, ICollection<BLHandName>> OnHandsLoad { get; set; }

		public Action<bool, BLRummyHandDetails> OnLoadDetailedHandsHistory { get; set; }
	}
}
