/*
 * Holds the filter choices for the export operations report and turns them into a
 * TExportOperationsFilter transport. The server constructor fills each selector from the server's
 * cached session data: wallet types with the general points attributes, initiators limited to
 * player and admin user types, players limited to the player type, operation types from the
 * DYID_EXPORT_OPERATION list, an empty reporting period and a face filter. The editor layout binds
 * to the public properties through their DisplayText captions, and GetOrderProperties sets their
 * display order. CreateTransport reads the fields back when the report is requested.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BaseUI;
    using BizLogic;
    using ServiceManager.Reports.Common;
    using Common.Filters;
    using Helpers;
    using ReportsBase.Selectors;
    using TransportLayer;
    using Utils;
    using FaceFilterDisplayTextAttribute = BaseUI.DisplayTextAttribute;
    using ServerConstants = ServiceManager.Reports.Common.ServerConstants;

    /// <summary>
    /// The export operations filter model.
    /// </summary>
    internal class BLExportOperationsFilter : CreateReport.BLBaseRequestReportFilter
    {
        private FaceFilter face;

        /// <summary>
        /// Wraps a FindUsersData together with the system and remote-system inclusion flags; its
        /// remote flag reads false whenever the remote integration features are off, so
        /// CreateTransport can pass it on as is.
        /// </summary>
        private FindUsersIncludeSystemData initiators;

        private ListSelector operationsTypes;

        private FindUsersData players;

        private BLDateTimeRange reportingPeriod;

        private MultiSelector<BLBaseGUID, string> wallets;

        /// <summary>
        /// Initializes a new instance of the <see cref="BLExportOperationsFilter"/> class.
        /// </summary>
        /// <param name="server">
        /// The server.
        /// </param>
        public BLExportOperationsFilter(IServer server) : base(server)
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            // Only wallet types matching WalletAttributes.GeneralPoints are offered; the
            // dictionary values are copied into a list so they can be sorted in place.
            List<BLWalletType> walletTypes = sessionData.GetWalletTypes(WalletAttributes.GeneralPoints).Values.ToList();
            walletTypes.Sort(SortWalletType);
            // Keys are wallet GUIDs and values are their names; ToDictionary throws if two wallet
            // types share a GUID.
            IReadOnlyDictionary<BLBaseGUID, string> wallets = walletTypes.ToDictionary(walletType => walletType.Guid, walletType => walletType.Name);

            this.wallets = new MultiSelector<BLBaseGUID, string>(wallets);

            ServerConstants.BLUserTypes userTypes = sessionData.Constants.UserTypes;

            this.initiators =
                new FindUsersIncludeSystemData(server, new List<BLBaseGUID> { userTypes.Player, userTypes.Admin });
            this.players = new FindUsersData(server, new List<BLBaseGUID> { userTypes.Player });
            this.operationsTypes = TLConverter.GetListSelector("DYID_EXPORT_OPERATION", server, false);
            this.reportingPeriod = new BLDateTimeRange();
            this.face = new FaceFilter(server);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BLExportOperationsFilter"/> class.
        /// </summary>
        public BLExportOperationsFilter()
        {
        }

        [FaceFilterDisplayText("Faces")]
        public FaceFilter Face { set => face = value; get => face; }

        [DisplayText("Initiator logins")]
        public FindUsersIncludeSystemData Initiators { set => initiators = value; get => initiators; }

        [DisplayText("Operations")]
        public ListSelector OperationsTypes { set => operationsTypes = value; get => operationsTypes; }

        [DisplayText("Player logins")]
        public FindUsersData Players { set => players = value; get => players; }

        [DisplayText("Reporting period")]
        public BLDateTimeRange ReportingPeriod { set => reportingPeriod = value; get => reportingPeriod; }

        [DisplayText("Wallets")]
        public MultiSelector<BLBaseGUID, string> Wallets { set => wallets = value; get => wallets; }

        /// <inheritdoc />
        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_REQREPORTS_EXPORT_OPERATIONS;

        /// <summary>
        /// Maps each selected user to its prepared GUID and user type GUID; when Users is null, the
        /// null-conditional operator yields null rather than an empty array.
        /// </summary>
        private static TPublicUserInfo[] ConvertUserData(FindUsersData findUsersData) =>
            findUsersData.Users?.Select(user =>
                new TPublicUserInfo
                    { guid = user.Guid.PrepareGuid(), type = user.UserType.PrepareGuid() })
                .ToArray();

        /// <inheritdoc />
        public override TReportFilter CreateTransport() =>
            new TExportOperationsFilter
            {
                faces = this.face.PrepareNetworkNamesArray(),
                initiators = ConvertUserData(initiators.FindUsersData),
                includeOperationMadeBySystem = initiators.IncludeOperationMadeBySystem,
                includeOperationsMadeByRemoteSystems = initiators.IncludeOperationsMadeByRemoteSystems,
                operationsTypes = this.operationsTypes.PrepareGUIDArray(),
                players = ConvertUserData(players),
                reportingPeriod = this.reportingPeriod.PrepareDateRange(false),
                wallets = this.wallets.PrepareGUIDArray()
            };

        /// <inheritdoc />
        public override string[] GetOrderProperties() => new[]
        {
            nameof(ReportingPeriod),
            nameof(Wallets),
            nameof(OperationsTypes),
            nameof(Face),
            nameof(Players),
            nameof(Initiators)
        };

        /// <summary>
        /// Comparer for List.Sort: returns -1 whenever the first wallet type has the Points flag,
        /// whatever the second is, and 0 otherwise, so two types without that flag compare as
        /// equal.
        /// </summary>
        private static int SortWalletType(BLWalletType walletType1, BLWalletType walletType2)
        {
            if (walletType1.WalletAttribute.HasFlag(WalletAttribute.Points))
            {
                return -1;
            }

            return 0;
        }
    }
}
