namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// What an action runs on: the controller of the report whose rows are selected.
    /// </summary>
    public class ActionArgs
    {
        public ActionArgs(IController controller)
        {
            Controller = controller;
        }

        public IController Controller { get; }
    }
}
