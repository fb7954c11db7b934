/*
 * Turns a saved export operations filter, received as a TExportOperationsFilterView transport,
 * into caption and value pairs that show the report's settings. The constructor formats each part
 * once into readonly fields, using the base class helpers for faces, operation type names, date
 * ranges and wallets. Properties then lists these fields in a fixed order, followed by optional
 * lines for the two system flags.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BizLogic;
    using TransportLayer;
    using Utils;

    /// <summary>
    /// The export operations filter report model (views).
    /// </summary>
    internal class BLExportOperationsFilterView : ViewReport.BLBaseReportFilterView
    {
        private readonly (bool IncludeSubNetworks, IReadOnlyList<string> NetworkNames)? face;

        /// <summary>
        /// Null when the transport has no players, as FormatArray returns; otherwise the list of
        /// their logins.
        /// </summary>
        private readonly (bool PrintRestNames, IReadOnlyList<string> Names)? players;

        private readonly (bool PrintRestNames, IReadOnlyList<string> Names)? operationsTypes;

        private readonly string reportingPeriod;

        private readonly (bool PrintRestNames, IReadOnlyList<string> Names)? initiators;

        private readonly (bool PrintRestNames, IReadOnlyList<string> Names)? wallets;

        private readonly bool includeOperationMadeBySystem;

        private readonly bool includeOperationsMadeByRemoteSystems;

        /// <summary>
        /// Initializes a new instance of the <see cref="BLExportOperationsFilterView"/> class.
        /// </summary>
        /// <param name="transport">
        /// The transport.
        /// </param>
        /// <param name="server">
        /// The server.
        /// </param>
        public BLExportOperationsFilterView(TExportOperationsFilterView transport, IServer server) : base(transport, server)
        {
            this.face = FormatFaces(transport.faces, transport.allFaces);
            this.players = FormatArray(transport.players);
            // Uses the same list key that the filter's operation type selector is loaded from,
            // together with the transport's allOperationsTypes flag.
            this.operationsTypes = this.FormatDictionary("DYID_EXPORT_OPERATION", transport.operationsTypes,
                                    transport.allOperationsTypes);
            this.reportingPeriod = FormatDateRange(transport.reportingPeriod);
            this.initiators = FormatArray(transport.initiators);
            this.wallets = FormatWallets(transport.wallets, transport.allWallets);
            this.includeOperationMadeBySystem = transport.includeOperationMadeBySystem;
            this.includeOperationsMadeByRemoteSystems = transport.includeOperationsMadeByRemoteSystems;
        }

        /// <summary>
        /// Builds the display list from each user's login only; it returns null when IsEmpty
        /// reports the array empty, so that caption's row carries a null value.
        /// </summary>
        private static (bool, IReadOnlyList<string>)? FormatArray(TPublicUserInfo[] users)
        {
            if (!users.IsEmpty())
            {
                return FormatArray(users.Select(user => user.login).ToArray(), false);
            }

            return null;
        }

        /// <inheritdoc />
        public override IReadOnlyList<(string caption, object value)> Properties
        {
            get
            {
                // Captions are the same texts used as DisplayText on the filter's properties;
                // entries stay in the list even when their value is null.
                List<(string Prefix, object Value)> properties =
                    new List<(string Prefix, object Value)>
                    {
                        ("Reporting period", this.reportingPeriod),
                        ("Operations", this.operationsTypes),
                        ("Wallets", this.wallets),
                        ("Faces", this.face),
                        ("Player logins", this.players),
                        ("Initiator logins", this.initiators)
                    };

                // Each flag adds a line with an empty caption only when it is true, so a false
                // flag adds nothing; the remote-systems line always comes after the system line.
                if (includeOperationMadeBySystem)
                {
                    properties.Add(new ValueTuple<string, object>(string.Empty,
                        "Include operations made by System"));
                }

                if (includeOperationsMadeByRemoteSystems)
                {
                    properties.Add(new ValueTuple<string, object>(string.Empty,
                        "Include operations made by Remote systems"));
                }

                return properties;
            }
        }
    }
}
