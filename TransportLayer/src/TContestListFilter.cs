/*
 * Filters contests by ids, types, name, statuses, schedules, settings, users, player login,
 * attributes, start and finish date ranges and visibility.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestListFilter : TBaseFilter
  {
    public TAttributeState[] attributes;
    public TGuid[] contestTypes;
    public TDateRange finishDate;
    public TGuid[] idList;
    public string name;
    public TPlayerLogin playerLogin;
    public TGuid[] schedules;
    public TGuid[] settings;
    public TDateRange startDate;
    public TGuid[] status;
    public TGuid[] userIds;
    /// <summary>
    /// Nullable, so it can be left unset, unlike a plain bool.
    /// </summary>
    public bool? visible;
  }
}
