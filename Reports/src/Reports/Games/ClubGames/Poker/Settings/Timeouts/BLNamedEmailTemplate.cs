/*
 * Wraps a named email template transport record, keeping its GUID as Id along with its name, and
 * rebuilds a matching TNamedEmailTemplate through CreateTransport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;

public class BLNamedEmailTemplate : ITransportable<TNamedEmailTemplate>
{
    private readonly string name;

    public BLNamedEmailTemplate(TNamedEmailTemplate template)
    {
        name = template.name;
        Id = TLConverterBase.GetBaseGUID(template.guid);
    }

    public BLBaseGUID Id { get; }

    /// <summary>
    /// Id is re-encoded with PrepareGuid and the stored name passes through PrepareString.
    /// </summary>
    public TNamedEmailTemplate CreateTransport() => new()
    {
        guid = TLConverter.PrepareGuid(Id),
        name = TLConverter.PrepareString(name)
    };
}
