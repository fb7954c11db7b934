/*
 * Carries only a player ID list into a TBPAnalizerFilter transport for the bets/payouts analysis
 * and exposes no user-editable criteria.
 */
#region

using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Payout_Bet;

[Serializable]
[NoPaging]
internal class BLBPAnalizerFilter : Base.BLReportBaseFilter, IGUIDListFilter
{
    /// <summary>
    /// Not serialized, so the list must be supplied again through Ids after deserialization.
    /// </summary>
    [NonSerialized]
    private BLGUIDList? playerIds;

    protected BLBPAnalizerFilter()
    {
    }

    protected BLBPAnalizerFilter(IServer? server) :
        base(server)
    {
    }

    protected BLBPAnalizerFilter(SerializationInfo si, StreamingContext ctx) :
        base(si, ctx)
    {
    }

    public override object GetTransport()
    {
        var nativeFilter = new TBPAnalizerFilter();
        // Players are copied first; InitFilter then fills the same object in place, which is why
        // its return value is ignored.
        nativeFilter.players = TLConverter.PrepareGUIDArray(playerIds);
        InitFilter(nativeFilter);

        return nativeFilter;
    }

    public BLGUIDList? Ids
    {
        get => playerIds;
        set => playerIds = value;
    }

    public override string[] GetOrderProperties()
    {
        // Empty because the filter exposes no displayable properties.
        return new string[0];
    }
}
