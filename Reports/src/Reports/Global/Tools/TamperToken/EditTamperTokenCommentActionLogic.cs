/*
 * The tamper-token action that sends the set-comment method call. It passes a fixed caption, that
 * method id and showMessage set to true to the shared base, and adds no behaviour of its own.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    internal class EditTamperTokenCommentActionLogic : BaseTamperTokenActionLogic
    {
        private const string EDIT_COMMENT_FOR_TOKEN = "Edit Comment for Token";

        public EditTamperTokenCommentActionLogic(BLTamperToken tamperToken)
            : base(tamperToken, EDIT_COMMENT_FOR_TOKEN, MethodIdCM.SET_TAMPER_TOKEN_COMMENT, showMessage: true)
        {
        }
    }
}
