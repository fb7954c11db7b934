/*
 * Holds the user's choices for the poker game statistics report and turns them into a
 * TPokerGameStatisticsFilter transport. It adds three filters: player logins, nicknames and faces.
 * All other criteria, and the fields they fill, come from the inherited base filter. GetTransport
 * creates the transport object and hands it to InitFilter. InitFilter fills this class's fields
 * and then calls the base InitFilter, so each layer fills only the fields it owns.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    using Com.Torsatra.ServiceManager.BaseUI;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

    using TransportLayer;

    [Serializable]
    [Paging]
    [ClassVersion("1.6")]
    class PokerGameStatisticsReportFilter : BasePokerGameStatisticsTableReportFilter
    {
        protected PokerGameStatisticsReportFilter(IServer server) : base(server)
        {
        }

        protected PokerGameStatisticsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected PokerGameStatisticsReportFilter()
        {
        }

        /// <summary>
        /// The QueryFilterSelector attribute sits on the field, while the display attributes sit on
        /// the property that wraps it.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
        UploadFilterData<string> playerLogin;

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.TextWithMaskAllCharacters)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
        UploadFilterData<string> playerNickname;

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.TextWithMaskAllCharacters)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> PlayerNickname
        {
            get { return playerNickname; }
            set { playerNickname = value; }
        }
		FaceFilter face;

		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter Face
		{
			get => face;
			set => face = value;
		}

		/// <summary>
		/// Always passes a new TPokerGameStatisticsFilter, which meets the type that InitFilter
		/// casts to.
		/// </summary>
		public override object GetTransport()
		{
			TPokerGameStatisticsFilter filter = new TPokerGameStatisticsFilter();
			return InitFilter(filter);
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast requires a TPokerGameStatisticsFilter or a subclass; any other TBaseFilter
			// throws InvalidCastException.
			TPokerGameStatisticsFilter filter = (TPokerGameStatisticsFilter)baseFilter;

			// The face choices become an array of network names for the transport.
			filter.faces = TLConverter.PrepareNetworkNamesArray(Face);
			// Each upload filter gets the transport's GUID field and value field by reference, so
			// SetUploadFilterData can write the one that matches how the user gave the data.
			SetUploadFilterData(playerNickname, ref filter.nicknameFilterGuid, ref filter.nickname);
			SetUploadFilterData(playerLogin, ref filter.playerLoginFilterGuid, ref filter.playerLogin);

			// The base class fills the shared criteria after this class has filled its own fields.
			return base.InitFilter(baseFilter);
		}

		public override string[] GetOrderProperties()
		{
			// Order of the filter fields in the editor. Most names are inherited members, which
			// nameof checks at compile time. "HighStake" is a plain string, so the compiler does
			// not check it, and it must match the member name by hand.
			return new string[]
			{
								nameof(Date),
				nameof(Face),
				nameof(PlayerLogin),
				nameof(PlayerNickname),
				nameof(Games),
				"HighStake",
				nameof(Wallets),
				nameof(Seats),
				nameof(Attributes),
				nameof(HandAttributes),
				nameof(Tags),
				nameof(Hands),
				nameof(Net),
				nameof(Bb100),
				nameof(Vpip),
				nameof(Pfr),
				nameof(ThreeBetPf),
				nameof(AttSteal),
				nameof(FoldSteal),
				nameof(StealFromCo),
				nameof(StealFromBtn),
				nameof(SbFoldSteal),
				nameof(BbFoldSteal),
				nameof(BtnFold3Bet),
				nameof(FoldPfAfterR),
				nameof(Cbet),
				nameof(RaiseFcBet),
				nameof(Call3Bet),
				nameof(Fold3Bet),
				nameof(Fold4Bet),
				nameof(Fold5Bet),
				nameof(FoldPostF),
				nameof(CallPostF),
				nameof(RaisePostF),
				nameof(TotalAf),
				nameof(WentToSd),
				nameof(WonAtSd),
			};
		}
	}
}
