/*
 * Defines the shared filter for poker tournament table reports: the date period, hand number,
 * player login and nickname masks, and a list of tournament GUIDs. GetTransport creates a
 * TPokerTournamentTableFilter and passes it to InitFilter. InitFilter copies each criterion into
 * that transport and then hands it to the base filter to finish. The GUID list is filled through
 * the IGUIDListFilter Ids property rather than shown as a filter field.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
	#region Abstract BLBasePokerTableFilter

	internal abstract class BLBasePokerTableFilter : global::Com.Torsatra.ServiceManager.Reports.Base.BLReportBaseFilter, global::Com.Torsatra.ServiceManager.Reports.Base.IGUIDListFilter
	{

		/// <summary>
		/// Marked NonSerialized, so this list is not saved with the rest of the filter. After
		/// deserialization it stays unset until Ids is assigned again.
		/// </summary>
		[NonSerialized]
		private global::Com.Torsatra.ServiceManager.BizLogic.BLGUIDList tournamentGuids;
		/// <summary>
		/// Converted by TLConverter.PrepareDateRange in InitFilter, with false as the second
		/// argument.
		/// </summary>
		[global::Com.Torsatra.ServiceManager.BaseUI.FilterCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("Date period")]
		public global::Com.Torsatra.ServiceManager.BizLogic.BLDateTimeRange DatePeriod
		{
			get { return datePeriod; }
			set { datePeriod = value; }
		}

		private global::Com.Torsatra.ServiceManager.BizLogic.BLDateTimeRange datePeriod;
		/// <summary>
		/// Nullable, so null means no hand number was entered. The value is copied unchanged into
		/// the transport.
		/// </summary>
		[global::Com.Torsatra.ServiceManager.BaseUI.FilterCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("Hand #")]
		[global::Com.Torsatra.ServiceManager.BaseUI.EditMaskStringAttribute(EditMaskKeys.NumericGreatThenZero)]
		public global::System.Nullable<long> Hand
		{
			get { return hand; }
			set { hand = value; }
		}
		private global::System.Nullable<long> hand;
		[global::Com.Torsatra.ServiceManager.BaseUI.FilterCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("Player login")]
		[global::Com.Torsatra.ServiceManager.BaseUI.EditMaskStringAttribute(global::Com.Torsatra.ServiceManager.BaseUI.EditMaskKeys.MultipleLoginMask)]
		[UploadFilterDataText("logins")]
		public global::Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.UploadFilterData<global::System.String> PlayerLoginMask
		{
			get { return playerLoginMask; }
			set { playerLoginMask = value; }
		}
		/// <summary>
		/// The selector attribute sits on the backing field, not on the property. It ties this
		/// upload data to the GamerLogin query filter type.
		/// </summary>
		[global::Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.QueryFilterSelector(global::Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.QueryFilterTypeKey.GamerLogin)]
		private global::Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.UploadFilterData<global::System.String> playerLoginMask;
		[global::Com.Torsatra.ServiceManager.BaseUI.FilterCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("Player nickname")]
		[global::Com.Torsatra.ServiceManager.BaseUI.EditMaskStringAttribute(global::Com.Torsatra.ServiceManager.BaseUI.EditMaskKeys.MultipleLoginMask)]
		[UploadFilterDataText("nicknames")]
		public global::Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.UploadFilterData<global::System.String> PlayerNicknameMask
		{
			get { return playerNicknameMask; }
			set { playerNicknameMask = value; }
		}
		[global::Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.QueryFilterSelector(global::Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.QueryFilterTypeKey.GamerNickname)]
		private global::Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.UploadFilterData<global::System.String> playerNicknameMask;
		protected BLBasePokerTableFilter()
		{
		}

		protected BLBasePokerTableFilter(global::Com.Torsatra.ServiceManager.BizLogic.IServer server)
			: base(server)
		{
		}

		protected BLBasePokerTableFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		#region IGUIDListFilter Stuff
		
		/// <summary>
		/// Implements IGUIDListFilter by reading and writing the non-serialized tournamentGuids
		/// field.
		/// </summary>
		public BLGUIDList Ids
		{
			get { return this.tournamentGuids; }
			set { this.tournamentGuids = value; }
		}
		
		#endregion

		/// <summary>
		/// Always builds a TPokerTournamentTableFilter, so InitFilter's cast below succeeds on this
		/// path.
		/// </summary>
		public override object GetTransport()
		{		
			TPokerTournamentTableFilter transport = new TPokerTournamentTableFilter();
			InitFilter(transport);
			return transport;
		}

		/// <summary>
		/// Casts to TPokerTournamentTableFilter directly, so a caller passing any other TBaseFilter
		/// gets an InvalidCastException.
		/// </summary>
		protected override global::Com.Torsatra.ServiceManager.TransportLayer.TBaseFilter InitFilter(global::Com.Torsatra.ServiceManager.TransportLayer.TBaseFilter baseFilter)
		{
			global::Com.Torsatra.ServiceManager.TransportLayer.TPokerTournamentTableFilter filter = ((TPokerTournamentTableFilter)baseFilter);
			filter.datePeriod = TLConverter.PrepareDateRange(this.datePeriod, false);
			filter.hand = this.hand;
			filter.tournamentGuids = TLConverter.PrepareGUIDArray(tournamentGuids);
			
			// Fresh login and nickname objects are created on each call. SetUploadFilterData then
			// fills them from the masks.
			filter.login = new TGamerLogin();
			filter.nickname = new TGamerNickname();
			this.SetUploadFilterData (this.PlayerNicknameMask, filter.nickname);
			this.SetUploadFilterData(this.PlayerLoginMask, filter.login);

			// The base fills its own part of the transport, and its return value is passed back to
			// the caller.
			return base.InitFilter(filter);
		}

	}
	#endregion
}
