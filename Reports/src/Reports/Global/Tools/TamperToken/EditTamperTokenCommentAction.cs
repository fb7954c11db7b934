/*
 * Toolbar action for one selected tamper token: for each run it casts the selection to
 * BLTamperToken, which throws for any other object, and starts a new comment-editing logic object
 * on it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    /// <summary>
    /// Toolbar action that edits the comment of the one selected tamper token.
    /// </summary>
    internal class EditTamperTokenCommentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit comment";
        }

        protected override string Permission
        {
            get
            {
                return "Edit TamperToken comment";
            }
        }

        protected override void Execute(BLBase selectedObject)
        {
            new EditTamperTokenCommentActionLogic((BLTamperToken) selectedObject).Call();
        }
    }
}
