using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// An action on the server itself, offered whatever is selected.
    /// </summary>
    public abstract class ServerTreeAction : ReportAction
    {
        protected override void Execute(ActionArgs args)
        {
            Execute(args.Controller.CurrentServer);
        }

        protected abstract void Execute(IServer server);
    }
}
