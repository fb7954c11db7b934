namespace Com.Torsatra.ServiceManager.BaseUI.TreeItems
{
    /// <summary>
    /// Leaf of a selection tree: Key is what a selection holds, Value what is shown.
    /// </summary>
    public interface IKeyTreeItem
    {
        object Key { get; }

        string Value { get; }
    }
}
