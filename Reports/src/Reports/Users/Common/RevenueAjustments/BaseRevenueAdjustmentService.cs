using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RevenueAjustments
{
    /// <summary>
    /// Saves an adjustment of one user's net revenue, in the wallet of that revenue.
    /// </summary>
    internal abstract class BaseRevenueAdjustmentService
    {
        protected readonly IServer server;

        protected readonly BLBaseGUID userId;

        protected BaseRevenueAdjustmentService(string login, BLBaseGUID userId, Money netRevenue, IServer server)
        {
            Login = login;
            this.userId = userId;
            NetRevenue = netRevenue;
            this.server = server;
        }

        public string Login { get; }

        public Money NetRevenue { get; }

        /// <summary>
        /// True when the server took the adjustment.
        /// </summary>
        public async Task<bool> Save(Money amount, string comment)
        {
            return (await GetSaveTask(amount, comment)).IsLoaded;
        }

        protected abstract Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment);
    }
}
