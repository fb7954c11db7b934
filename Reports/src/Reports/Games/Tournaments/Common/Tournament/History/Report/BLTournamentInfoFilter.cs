using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;

/// <summary>
/// Filter of a tournament summary: the runs to show, the root of the explorer that opens it.
/// The summary is loaded by the runs' ids alone.
/// </summary>
[Serializable]
internal class BLTournamentInfoFilter : BLReportBaseFilter, IGUIDListFilter
{
    [NonSerialized]
    private BLGUIDList ids;

    protected BLTournamentInfoFilter(IServer server)
        : base(server)
    {
    }

    protected BLTournamentInfoFilter(SerializationInfo si, StreamingContext ctx)
        : base(si, ctx)
    {
    }

    public BLGUIDList Ids
    {
        get { return ids; }
        set { ids = value; }
    }

    /// <summary>
    /// Without runs there is nothing to ask for.
    /// </summary>
    public override bool IsAppliable()
    {
        return ids != null && ids.Count > 0;
    }

    public override object GetTransport()
    {
        return TLConverter.PrepareGUIDArray(ids);
    }
}
