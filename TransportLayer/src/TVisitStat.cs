/*
 * Visit statistics for one player: visit counts per operating system, counts per client type, a
 * total, the last visit time and a trusted flag, with optional player and affiliate references.
 * All counters are required plain longs.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "VisitStat")]
  public class TVisitStat : TIdentifiableTransportObject
  {
    [TOptionalField]
    [TField(name = "affiliate", type = FieldType.Xsi)]
    public TUser affiliate;

    /// <summary>
    /// Each counter is a 64-bit long, so it holds up to 9,223,372,036,854,775,807 and reads 0 on a
    /// new instance.
    /// </summary>
    [TField(name = "androidClient", type = FieldType.Xsi)]
    public long androidClient;

    [TField(name = "androidVisits", type = FieldType.Xsi)]
    public long androidVisits;

    [TField(name = "chromeOsVisits", type = FieldType.Xsi)]
    public long chromeOsVisits;

    [TField(name = "flashClient", type = FieldType.Xsi)]
    public long flashClient;

    [TField(name = "html5Casino", type = FieldType.Xsi)]
    public long html5Casino;

    [TField(name = "html5DesktopClient", type = FieldType.Xsi)]
    public long html5DesktopClient;

    [TField(name = "html5MobileClient", type = FieldType.Xsi)]
    public long html5MobileClient;

    [TField(name = "iosClient", type = FieldType.Xsi)]
    public long iosClient;

    [TField(name = "iosVisits", type = FieldType.Xsi)]
    public long iosVisits;

    /// <summary>
    /// Required yet nullable, so the type allows a null last visit.
    /// </summary>
    [TField(name = "lastVisit", type = FieldType.Xsi)]
    public DateTime? lastVisit;

    [TField(name = "linuxVisits", type = FieldType.Xsi)]
    public long linuxVisits;

    [TField(name = "macClient", type = FieldType.Xsi)]
    public long macClient;

    [TField(name = "macVisits", type = FieldType.Xsi)]
    public long macVisits;

    [TField(name = "otherOsVisits", type = FieldType.Xsi)]
    public long otherOsVisits;

    /// <summary>
    /// Optional like affiliate, so either reference may be null.
    /// </summary>
    [TOptionalField]
    [TField(name = "player", type = FieldType.Xsi)]
    public TPlayer player;

    /// <summary>
    /// A separate field; nothing in this class computes it from the per-system or per-client
    /// counts.
    /// </summary>
    [TField(name = "totalVisits", type = FieldType.Xsi)]
    public long totalVisits;

    [TField(name = "trusted", type = FieldType.Xsi)]
    public bool trusted;

    [TField(name = "webClient", type = FieldType.Xsi)]
    public long webClient;

    [TField(name = "win32Client", type = FieldType.Xsi)]
    public long win32Client;

    [TField(name = "windowsVisits", type = FieldType.Xsi)]
    public long windowsVisits;
  }
}
