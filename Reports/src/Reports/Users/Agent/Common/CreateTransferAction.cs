using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Common
{
    /// <summary>
    /// A transfer between the agent open in the explorer and the user referred in the selected
    /// row: it needs the controller, whose root object is the agent.
    /// </summary>
    internal abstract class CreateTransferAction : SingleSelectionAction
    {
        protected abstract override void Execute(BLBase selectedObject, IController controller);

        protected override void Execute(BLBase selectedObject)
        {
            throw new NotSupportedException();
        }
    }
}
