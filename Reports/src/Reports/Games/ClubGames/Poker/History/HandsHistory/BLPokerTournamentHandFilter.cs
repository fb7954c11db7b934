/*
 * Tournament variant of the poker hand filter that adds an entry number. InitFilter lets the base
 * fill the shared fields, then copies the entry number, which stays null when none is entered.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
	[ClassVersion("1.1"), Serializable, Paging]
	internal class BLPokerTournamentHandFilter : BLPokerHandFilter
	{
		public BLPokerTournamentHandFilter(IServer server)
			: base(server)
		{
		}

		protected BLPokerTournamentHandFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLPokerTournamentHandFilter()
		{
		}

		private int? entryNumber;

		/// <summary>
		/// The Feature attribute ties this selector to the multi-entry tournaments feature key.
		/// </summary>
		[FilterCategory, DisplayText("Entry #"), EditMaskString(EditMaskKeys.Integer), Feature(FeatureKeys.MULTYENTRY_TOURNAMENTS)]
		public int? EntryNumber
		{
			get
			{
				return entryNumber;
			}

			set
			{
				entryNumber = value;
			}
		}

		#region Protected Methods

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			base.InitFilter(baseFilter);
			var filter = (TPokerHandFilter)baseFilter;
			filter.entryNumber = entryNumber;
			return filter;
		}

		#endregion Protected Methods

		/// <summary>
		/// Unlike the base order, this drops MatchNumbers and Attributes and adds EntryNumber after
		/// Numbers.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"DatePeriod",
				"NicknameMask",
				"LoginMask",
				"Numbers",
				"EntryNumber",
			};
		}
	}
}
