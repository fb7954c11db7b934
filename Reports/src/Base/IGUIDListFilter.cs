using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// A filter that can be limited to a list of ids, e.g. to the player an explorer is open for.
    /// </summary>
    public interface IGUIDListFilter
    {
        BLGUIDList Ids { get; set; }
    }
}
