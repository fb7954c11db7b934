using System.Collections;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// A filter value made of the keys the user picked; picking every key may mean no restriction.
    /// </summary>
    public interface IBaseMultiSelector
    {
        IList GetSelectedIds();

        void SetSelectedIds(IEnumerable keys);

        bool IsSelectedAll();
    }
}
