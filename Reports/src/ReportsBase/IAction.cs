namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// An action of a report's action menu.
    /// </summary>
    public interface IAction
    {
        string GetCaption();

        ActionState CheckActionState(ActionArgs args);

        /// <summary>
        /// Runs the action on the arguments' selection when its state is Enabled.
        /// </summary>
        void Call(ActionArgs args);
    }
}
