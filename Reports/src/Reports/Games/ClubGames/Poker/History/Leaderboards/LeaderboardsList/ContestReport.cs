/*
 * Builds one row of the contest list from a TContest transport. The constructor resolves each
 * transport field once into a read-only property: dictionary names, enums through converters,
 * money, chips and the schedule. Attributed properties become grid columns in the order
 * GetOrderProperties gives. The remaining public properties keep other transport data without
 * display attributes. ContestReportPropertiesDescriptor later formats InstantPrizes and
 * StatusString using Visible and ContestStatus from this object.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    [ClassVersion("1.24")]
    class ContestReport : BLReportBase
    {
        protected ContestReport(TContest transport, IServer server) : base(transport, server)
        {
            // A null list becomes an empty array, so AvailableOnFace is never null. An empty list
            // is shown as Resources.ALL instead of a blank cell.
            AvailableOnFace = transport.availableOnFace?.ToArray() ?? new string[0];
            AvailableOnFaceString = AvailableOnFace.Any()
                ? StringUtils.GetMultiLineString(transport.availableOnFace)
                : Resources.ALL;

            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            EndDate = TLConverterBase.GetDateTime(transport.finishDate);

            var contestTypeId = TLConverterBase.GetBaseGUID(transport.contestType);
            var contestTypes = ServerDictionaries.GetDictionary("DYID_CONTEST_TYPE");
            ContestTypeName = contestTypes[contestTypeId];
            
            // The same GUID that picked the dictionary name is mapped to the ContestType enum
            // through the Constants.LeaderboardTypes table.
            ContestType = new ContestTypeEnumConverter(Constants.LeaderboardTypes).CreateEnum(contestTypeId);

            Name = transport.name;
            // The participant count is stored only in ParticipantsLink. Participants returns that
            // same number, so both columns always agree.
            ParticipantsLink = transport.participants;

            Visible = transport.visible;

            var contestStatusId = TLConverterBase.GetBaseGUID(transport.status);
            ContestStatus = new ContestStatusEnumConverter(Constants.ContestStatuses).CreateEnum(contestStatusId);
            // Status is a selector preset to the current status id. StatusString copies its text
            // once here and does not follow later changes to the selector.
            Status = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_CONTEST_STATUS", server, contestStatusId);
            StatusString = Status.GetCurrentItemText;

            // When there are no final prizes, FinalPrizes stays null.
            if (transport.finalPrizes != null)
            {
                FinalPrizes = new ContestTotalPaid(transport.finalPrizes, server);
            }

            ContestFixed = transport.@fixed;

            // ScheduleType is copied from the converted schedule, so it always matches
            // Schedule.Type.
            Schedule = ContestScheduleTransportConverter.Create(transport.schedule, server);
            ScheduleType = Schedule.Type;

            // Without lottery points the property stays 0. Otherwise the Chips value is converted
            // to double.
            if (transport.lotteryPoints != null)
            {
                LotteryPoints = System.Convert.ToDouble(new Chips(transport.lotteryPoints).Value);
            }

            LotteryTicketsCount = transport.lotteryTicketsCount;

            AdditionalInfo = transport.additionalInfo;

            // This call must come after ContestStatus is assigned above, because GetInstantPrizes
            // passes ContestStatus into the InstantPrize. Called earlier, it would see the enum's
            // default value and the progress bar color could be wrong.
            InstantPrizes = GetInstantPrizes(transport);

            PayoutTemplateId = TLConverterBase.GetBaseGUID(transport.payoutTemplateId);
            ContestSettingId = TLConverterBase.GetBaseGUID(transport.contestSettingId);
            // A null money value in the transport stays null here rather than becoming zero.
            ConvertedTotalPaid = TLConverter.GetMoneyNullable(transport.convertedTotalPaid);
            PayoutLimit = TLConverter.GetMoneyNullable(transport.payoutLimit);
            AutomaticPrizePayment = transport.automaticPrizePayment;
        }

        protected ContestReport()
        {
        }

        /// <summary>
        /// Returns null when the transport has no instant prizes. Otherwise it bundles the paid
        /// total, the count paid, the count limit and the current status for
        /// ContestInstantPrizePropertyDescriptor.
        /// </summary>
        private InstantPrize GetInstantPrizes(TContest transport)
        {
            if (transport.instantPrizes == null)
            {
                return null;
            }

            var contestTotalPaid = new ContestTotalPaid(transport.instantPrizes, Server);
            var instantPrizesCount = transport.instantPrizesCount;
            var instantPrizesCountTotalLimit = transport.instantPrizesCountTotalLimit;

            return new InstantPrize(contestTotalPaid, instantPrizesCount, instantPrizesCountTotalLimit, ContestStatus);
        }

        #region Visible properties

        [CommonCategory]
        [DisplayText("Available on face")]
        [MemoString]
        public string AvailableOnFaceString { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string StatusString { get; }

        [CommonCategory]
        [DisplayText("Schedule")]
        public ContestSchedule Schedule { get; }

        /// <summary>
        /// This plain column carries the summary sum, while ParticipantsLink below adds the
        /// CONTESTS_RANKS_LINK button.
        /// </summary>
        [CommonCategory]
        [DisplayText("Participants")]
        [Summary(SummaryType.Sum)]
        public int Participants => ParticipantsLink;

        #endregion

        #region Link properties

        [CommonCategory]
        [DisplayText("Participants")]
        [ShowLinkButton("CONTESTS_RANKS_LINK")]
        [Summary(SummaryType.Sum)]
        public int ParticipantsLink { get; }

        [CommonCategory]
        [DisplayText("Contest name")]
        [ShowLinkButton("CONTESTS_RANKS_OR_LOTTERY_TICKETS_LINK")]
        public string Name { get; }
        #endregion

        #region Hidden properties

        /// <summary>
        /// This is the short string form of the base report's Guid.
        /// </summary>
        [CommonCategory]
        [DisplayText("Contest ID")]
        [DefaultHidden]
        public string ContestId => BLHelper.GuidToShortString(Guid);

        [CommonCategory]
        [DisplayText("Contest type")]
        public string ContestTypeName { get; }

        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("g")]
        public System.DateTime EndDate { get; }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("g")]
        public System.DateTime StartDate { get; }

        [CommonCategory]
        [DisplayText("Final prizes")]
        [AllowSort(false)]
        public ContestTotalPaid FinalPrizes { get; }

        /// <summary>
        /// The "Lottery tickets" column shows LotteryPoints, the converted chips value, not
        /// LotteryTicketsCount.
        /// </summary>
        [CommonCategory]
        [DisplayText("Lottery tickets")]
        public double LotteryPoints { get; }

        [CommonCategory]
        [DisplayText("Additional info")]
        [MemoString]
        public string AdditionalInfo { get; }

        [CommonCategory]
        [DisplayText("Instant prizes")]
        [AllowSort(false)]
        public InstantPrize InstantPrizes { get; }

        #endregion

        /// <summary>
        /// The properties from here down have no display attributes and are missing from
        /// GetOrderProperties.
        /// </summary>
        public bool ContestFixed { get; }
        public bool Visible { get; }
        public ContestType ContestType { get; }
        public TypesSelector Status { get; }
        public ContestStatus ContestStatus { get; }
        public int LotteryTicketsCount { get; }
        public string[] AvailableOnFace { get; }
        public bool AutomaticPrizePayment { get; }

        public BLBaseGUID ContestSettingId { get; }
        public Money? ConvertedTotalPaid { get; }
        public Money? PayoutLimit { get; }
        public BLBaseGUID PayoutTemplateId { get; }
        public ContestSchedulePeriod ScheduleType { get; }

        /// <inheritdoc />
        public override string GetCaption() => "Contests List";

        /// <inheritdoc />
        public override string[] GetOrderProperties() => new[]
        {
            "AvailableOnFaceString",
            "ContestId",
            "Name",
            "ContestTypeName",
            "Schedule",
            "StatusString",
            "ParticipantsLink",
            "StartDate",
            "EndDate",
            "FinalPrizes",
            "InstantPrizes",
            "AdditionalInfo"
        };
    }
}
