using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Filter field choosing several items out of groups: Dictionary maps each group to its items.
    /// </summary>
    public interface IGroupedMultiSelector
    {
        IReadOnlyDictionary<object, IReadOnlyList<object>> Dictionary { get; }

        IReadOnlyList<object> SelectedItems { get; set; }
    }
}
