using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    /// <summary>
    /// Opens a stored payment means: as it is now (for view or, when not read-only, for edit), as
    /// it was saved with a cashout request, or as a cashout request would use it; saving sends the
    /// edited properties.
    /// </summary>
    internal class OpenPaymentMeansActionLogic : BasePaymentMeansActionLogic
    {
        private readonly BLBaseGUID paymentMeansId;
        private Func<Task<AsyncCallEventArgs>> loadView;

        public OpenPaymentMeansActionLogic(PaymentMeansRepository repository, BLBaseGUID paymentMeansType, BLBaseGUID paymentMeansId,
            bool isReadOnly, IServer server)
            : base(repository, server)
        {
            this.paymentMeansId = paymentMeansId;
            bean.SelectedType = paymentMeansType;
            bean.IsReadOnly = isReadOnly;
            loadView = isReadOnly
                ? (Func<Task<AsyncCallEventArgs>>)(() => repository.GetPaymentMeansForView(paymentMeansId))
                : () => repository.GetPaymentMeansForEdit(paymentMeansId);
            form = new PaymentMeansForm(bean);
        }

        /// <summary>
        /// Shows the payment means as it was saved with the cashout request.
        /// </summary>
        public void CallSavedInCashoutRequest(BLBaseGUID cashoutRequestId)
        {
            loadView = () => repository.ViewPaymentMeansSavedInCashoutRequest(cashoutRequestId);
            Call();
        }

        /// <summary>
        /// Shows the payment means for the cashout request; with no request (a compulsory cashout)
        /// it is shown as it is now.
        /// </summary>
        public void CallForCashoutRequest(BLBaseGUID cashoutRequestId)
        {
            if (cashoutRequestId != null)
                loadView = () => repository.ViewPaymentMeansForCashoutRequest(cashoutRequestId, paymentMeansId);
            Call();
        }

        /// <summary>
        /// Loads the stored values into the properties of the type and shows them; a call that
        /// did not load leaves the form empty.
        /// </summary>
        protected override async void UpdateAfterLoadProperties()
        {
            try
            {
                AsyncCallEventArgs args = await loadView();
                BLPaymentMeansView view = args.IsLoaded ? args.Objects.OfType<BLPaymentMeansView>().FirstOrDefault() : null;
                if (view != null)
                {
                    bean.TypeName = view.PaymentMeansTypeName;
                    bean.Number = view.PaymentMeansNumber;
                    bean.UserName = view.User?.Name;
                    bean.Status = view.Status;
                    bean.Deposits = view.Deposits;
                    bean.Withdrawals = view.Withdrawals;
                    foreach (ListItemProperty property in bean.Properties)
                    {
                        string value = null;
                        if (view.Details?.TryGetValue(property.Key, out value) != true)
                            view.HistoricalDetails?.TryGetValue(property.Key, out value);
                        property.SetStringValue(value);
                    }
                }
                form.LoadProperties();
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        protected override Task<AsyncCallEventArgs> SaveMethod(IEnumerable<BLPaymentMeansProperty> paymentMeansProperties)
        {
            return repository.UpdatePaymentMean(paymentMeansId, paymentMeansProperties);
        }
    }
}
