namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// How an action shows in the action menu for the current selection.
    /// </summary>
    public enum ActionState
    {
        Enabled,
        Disabled,
        Hidden,

        /// <summary>The names some actions give the same states: shown and allowed.</summary>
        Ok = Enabled,

        /// <summary>Shown, but not allowed for this selection.</summary>
        Forbidden = Disabled,

        /// <summary>Shown, but the state of the selection that decides it is not known.</summary>
        Unknown = Disabled,

        /// <summary>Not shown for this selection.</summary>
        Unavailable = Hidden,

        HIDDEN = Hidden
    }
}
