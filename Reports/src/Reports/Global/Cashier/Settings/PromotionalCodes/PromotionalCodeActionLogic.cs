/*
 * Drives opening a promotional code in the editor and saving it back. One constructor prepares a
 * new code tied to a referrer user; the other prepares loading an existing code by id in edit or
 * view mode. Call builds or loads the BLPromoCode, registers this object as its saver unless
 * viewing, and opens it. Save then sends the edited object to the server together with the row
 * type.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    /// <summary>
    /// Opens a promotional code: a new one referring to a user, or one loaded by id for editing or
    /// viewing. A created or edited code is saved when the admin confirms, and the reports of the
    /// given row type show it.
    /// </summary>
    internal class PromotionalCodeActionLogic : ISaver
    {
        private readonly IServer server;
        private readonly BLUser referrer;
        private readonly BLBaseGUID promoCodeId;
        private readonly OperationType operation;
        private readonly Type rowType;

        /// <summary>
        /// Create mode: promoCodeId stays null, and Call never loads from the server.
        /// </summary>
        public PromotionalCodeActionLogic(BLUser referrer, IServer server, Type rowType)
        {
            this.referrer = referrer;
            this.server = server;
            this.rowType = rowType;
            this.operation = OperationType.Create;
        }

        /// <summary>
        /// rowType defaults to BLPromoCodeListItem, the promotional codes list row. referrer stays
        /// null in this mode.
        /// </summary>
        public PromotionalCodeActionLogic(BLBaseGUID promoCodeId, OperationType operation, IServer server, Type rowType = null)
        {
            this.promoCodeId = promoCodeId;
            this.operation = operation;
            this.server = server;
            this.rowType = rowType ?? typeof(BLPromoCodeListItem);
        }

        public async Task Call(Control owner = null, Action onCancel = null)
        {
            BLPromoCode promoCode;
            // A new code starts from an empty GUID array, with the referrer set on the object.
            if (operation == OperationType.Create)
                promoCode = new BLPromoCode(new BLBaseGUID[0], server) { Referrer = referrer };
            else
            {
                AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PROMOTIONAL_CODE_FOR_EDIT, server,
                    new object[] { promoCodeId.PrepareGuid() }, typeof(BLPromoCode));
                // A failed load and a reply without a BLPromoCode both give null. The caller's
                // onCancel then runs and nothing is opened.
                promoCode = args.IsLoaded ? args.Objects.OfType<BLPromoCode>().FirstOrDefault() : null;
                if (promoCode == null)
                {
                    onCancel?.Invoke();
                    return;
                }
            }
            // View mode registers no saver, so a read-only open never reaches Save. The second
            // OpenObject argument is likewise true only when creating or editing.
            if (operation != OperationType.View)
                ActionManager.Instance.SaveAction.RegisterSaver(promoCode, this);
            OpenObjectManager.Instance.OpenObject(promoCode, operation != OperationType.View);
        }

        public void Save(BLBase obj)
        {
            // An asynchronous call that is not awaited. rowType goes with it, as in the other
            // calls of these actions.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PROMOTIONAL_CODE, server, new object[] { obj }, rowType);
        }
    }
}
