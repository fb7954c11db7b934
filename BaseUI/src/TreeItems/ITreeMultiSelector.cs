using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI.TreeItems
{
    /// <summary>
    /// Filter field choosing several leaves of a tree; SelectedKeys holds the keys of the chosen
    /// leaves.
    /// </summary>
    public interface ITreeMultiSelector
    {
        IReadOnlyList<TreeItem> Items { get; }

        IReadOnlyList<object> SelectedKeys { get; set; }
    }
}
