namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// How an action shows in the action menu for the current selection.
    /// </summary>
    public enum ActionState
    {
        Enabled,
        Disabled,
        Hidden
    }
}
