namespace Com.Torsatra.ServiceManager.BaseUI.TreeItems
{
    /// <summary>
    /// Entry of a selection tree: a group (GroupTreeItem) or a choosable leaf (KeyTreeItem).
    /// </summary>
    public abstract class TreeItem
    {
        protected TreeItem(string value)
        {
            Value = value;
        }

        /// <summary>
        /// Text shown for the entry.
        /// </summary>
        public string Value { get; }

        public override string ToString()
        {
            return Value;
        }
    }
}
