using System.Collections;
using System.Collections.Generic;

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

    /// <summary>
    /// A filter value made of keys of one type that the user picked.
    /// </summary>
    public interface IBaseMultiSelector<TKey>
    {
        IReadOnlyList<TKey> GetSelectedIds();
    }
}
