/*
 * Turns the filter of a requested report, as the server returns it, into caption and value pairs
 * for display. Create picks the concrete view by the runtime type of the transport. Each subclass
 * builds Properties from the Format helpers here, and GetDescriptionProperties then drops the
 * pairs whose value is null. Each helper returns null when its part of the filter is unset, so
 * empty parts vanish from the description. Selections come back as a pair of the all flag and the
 * display names, looked up in server dictionaries, the session's countries or its wallet types,
 * all reached through the session data for Server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.GameBalanceForCoins;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TransactionsReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;

/// <summary>
/// The filter a requested report was made with, as the server sends it back: captions with
/// their values, each a text or a selection (whether all were chosen, and the names chosen).
/// </summary>
internal abstract class BLBaseReportFilterView
{
    /// <summary>
    /// Only the server is kept here; each subclass constructor gets its own typed transport from
    /// Create.
    /// </summary>
    protected BLBaseReportFilterView(TReportFilterView transport, IServer server)
    {
        Server = server;
    }

    public IServer Server { get; }

    /// <summary>
    /// Looked up in SessionDataCache on every access, keyed by Server; the view stores nothing of
    /// it itself.
    /// </summary>
    protected BLSessionData SessionData => SessionDataCache.Instance[Server];

    protected BLConstants Constants => SessionData.Constants;

    /// <summary>
    /// The session data, as the views read its games config.
    /// </summary>
    protected BLSessionData Config => SessionData;

    /// <summary>
    /// Built by subclasses, mostly from the Format helpers below, whose results are strings, (all,
    /// names) selections or null for an unset part.
    /// </summary>
    public abstract IReadOnlyList<(string caption, object value)> Properties { get; }

    /// <summary>
    /// The properties that describe the filter in the list: those with a value.
    /// </summary>
    public IReadOnlyList<(string, object)> GetDescriptionProperties(IReadOnlyList<(string, object)> properties)
    {
        // Keeps the order; a pair is dropped only when its value is null, so an empty string or a
        // selection with all set and no names still shows.
        return properties.Where(property => property.Item2 != null).ToList();
    }

    /// <summary>
    /// The view of the filter the server sent, by its type; null for a filter type that has
    /// no view.
    /// </summary>
    public static BLBaseReportFilterView Create(TReportFilterView transport, IServer server)
    {
        // Each case matches the transport's runtime type and hands the typed instance to its view;
        // a null transport matches no type pattern and falls to default.
        switch (transport)
        {
            case TExportOperationsFilterView view:
                return new BLExportOperationsFilterView(view, server);
            case TFaceBalanceTurnoverPerMoneyTypeFilterView view:
                return new FaceBalanceTurnoverPerMoneyTypeFilterView(view, server);
            case TGameBalanceForCoinsFilterView view:
                return new BLGameBalanceForCoinsFilterView(view, server);
            case TLotteryTicketsFilterView view:
                return new BLLotteryTicketsFilterView(view, server);
            case TPlayerDepositLimitsFilterView view:
                return new BLPlayerDepositLimitsFilterView(view, server);
            case TTransactionsReportFilterView view:
                return new BLTransactionsReportFilterView(view, server);
            case TTournamentStatisticsFilterView view:
                return new BLTournamentStatisticsFilterView(view, server);
            default:
                return null;
        }
    }

    protected static string FormatDateRange(TDateRange range)
    {
        // && binds tighter than ||, so the result is null for a missing range or one with neither
        // bound; a range with only a start or only an end is still formatted by BLDateTimeRange.
        return range == null || range.start == null && range.end == null ? null : new BLDateTimeRange(range).ToString();
    }

    protected static string FormatIntRange(TIntRange range)
    {
        // Same rule as for dates: null when there is no range or neither from nor to is set,
        // otherwise the text of BLIntRange.
        return range == null || range.from == null && range.to == null ? null : new BLIntRange(range).ToString();
    }

    protected static string FormatGuid(TGuid id)
    {
        // Shown as the GUID's short string, as no name is looked up for it.
        return id == null ? null : TLConverterBase.GetBaseGUID(id).ToShortString();
    }

    protected static string FormatNullable<T>(T? value) where T : struct
    {
        // Null for a value without content, otherwise its ToString, so an unset part drops out of
        // the description.
        return value?.ToString();
    }

    /// <summary>
    /// Null when nothing was chosen and not all either.
    /// </summary>
    protected static (bool, IReadOnlyList<string>)? FormatArray(string[] names, bool all)
    {
        // Example: names null and all false give null; names null and all true give (true, empty
        // list); names ["A"] with all false give (false, ["A"]).
        if (!all && (names == null || names.Length == 0))
            return null;
        // An empty array replaces null names, so callers can list the names without a null check.
        return (all, names ?? new string[0]);
    }

    protected static (bool, IReadOnlyList<string>)? FormatFaces(string[] faces, bool allFaces)
    {
        return FormatArray(faces, allFaces);
    }

    /// <summary>
    /// The names of the chosen entries of a server dictionary.
    /// </summary>
    protected (bool, IReadOnlyList<string>)? FormatDictionary(string dictionaryId, TGuid[] ids, bool all)
    {
        // The dictionary is fetched for this server by its id; when ids is null the Select is
        // skipped and FormatArray decides from all alone.
        GUIDDictionary dictionary = AllDictionaries.Instance.GetDictionary(dictionaryId, Server);
        return FormatArray(ids?.Select(id => DictionaryName(dictionary, id)).ToArray(), all);
    }

    protected (bool, IReadOnlyList<string>)? FormatCountries(TGuid[] countries, bool allCountries)
    {
        // Countries come from the session data rather than from AllDictionaries; unknown ids fall
        // back to their short GUID text.
        return FormatArray(countries?.Select(id => DictionaryName(SessionData.Countries, id)).ToArray(), allCountries);
    }

    protected string FormatWallet(TGuid wallet)
    {
        // Looked up among the session's wallet types by base GUID.
        return wallet == null ? null : SessionData.GetWalletType(TLConverterBase.GetBaseGUID(wallet)).Name;
    }

    protected (bool, IReadOnlyList<string>)? FormatWallets(TGuid[] wallets, bool allWallets)
    {
        return FormatArray(wallets?.Select(FormatWallet).ToArray(), allWallets);
    }

    protected string FormatYearMonth(int year, TGuid month)
    {
        // Example: a month whose name is M in the DYID_MONTHS dictionary and a year Y give "M Y";
        // without a month the result is null whatever the year.
        return month == null ? null : DictionaryName(AllDictionaries.Instance.GetDictionary("DYID_MONTHS", Server), month) + " " + year;
    }

    private static string DictionaryName(IDictionary<BLBaseGUID, string> dictionary, TGuid id)
    {
        BLBaseGUID key = TLConverterBase.GetBaseGUID(id);
        // A missing dictionary or an id not in it falls back to the id's short string.
        return dictionary != null && dictionary.TryGetValue(key, out string name) ? name : key.ToShortString();
    }
}
