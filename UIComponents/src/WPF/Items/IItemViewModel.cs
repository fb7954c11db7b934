namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Items
{
    /// <summary>
    /// A row of a list or tree that shows a caption.
    /// </summary>
    public interface IItemViewModel
    {
        string Value { get; }
    }
}
