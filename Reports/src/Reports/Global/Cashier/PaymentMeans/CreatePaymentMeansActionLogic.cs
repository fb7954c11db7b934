using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    /// <summary>
    /// Creates a payment means for a user of one of the given user types: once the user and the
    /// type are chosen the properties of the type are shown, and saving creates the means for the
    /// player or the agent.
    /// </summary>
    internal class CreatePaymentMeansActionLogic : BasePaymentMeansActionLogic
    {
        private readonly BLBaseGUID[] userTypes;
        private BLUser user;

        public CreatePaymentMeansActionLogic(PaymentMeansRepository repository, BLBaseGUID[] userTypes, IServer server)
            : base(repository, server)
        {
            this.userTypes = userTypes;
            bean.IsCreate = true;
            form = new PaymentMeansForm(bean);
        }

        public void SelectUser(FoundUserRow row)
        {
            if (!userTypes.Contains(row.User.UserType))
                throw new TorsatraException("Unsupported user type");
            user = row.User;
            bean.UserName = user.Name;
        }

        public void SelectPaymentMeansType(BLBaseGUID paymentMeansType)
        {
            bean.SelectedType = paymentMeansType;
            bean.OnPaymentMeanPropertiesLoading();
        }

        protected override void UpdateAfterLoadProperties()
        {
            form.LoadProperties();
        }

        protected override Task<AsyncCallEventArgs> SaveMethod(IEnumerable<BLPaymentMeansProperty> paymentMeansProperties)
        {
            return user.IsAgent
                ? repository.CreatePaymentMeansForAgent(user.Guid, bean.SelectedType, paymentMeansProperties)
                : repository.CreatePaymentMeansForPlayer(user.Guid, bean.SelectedType, paymentMeansProperties);
        }
    }
}
