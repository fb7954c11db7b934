using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Filter field choosing one item out of groups: Dictionary maps each group to its items.
    /// </summary>
    public interface IGroupedSingleSelector
    {
        IReadOnlyDictionary<object, IReadOnlyList<object>> Dictionary { get; }

        object SelectedItem { get; set; }
    }
}
