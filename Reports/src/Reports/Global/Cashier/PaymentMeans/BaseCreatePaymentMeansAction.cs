/*
 * Opens the payment-means creation form for a user derived from the selected row. Subclasses
 * choose which user types are allowed and how the user is obtained from the selection. Execute
 * gathers the server's repository and user-type constants. It builds and opens the creation logic,
 * and only then preselects the user in it.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
	internal abstract class BaseCreatePaymentMeansAction : SingleSelectionAction
	{
		/// <summary>
		/// Receives the server's cached user-type constants and returns the subset whose Guids are
		/// passed on to the creation logic.
		/// </summary>
		protected abstract BLBaseGUID[] GetUserTypes(BLUserTypes userTypes);
		/// <summary>
		/// Extracts the user to preselect from the row the action was invoked on.
		/// </summary>
		protected abstract BLUser GetUser(BLBase selectedObject);

		public override string GetCaption()
		{
			return "Create payment means";
		}

		protected override void Execute(BLBase selectedObject)
		{
			IServer server = selectedObject.Server;
			var repository = new PaymentMeansRepository(server);
			BLUserTypes userTypes = SessionDataCache.Instance[server].Constants.UserTypes;
			BLBaseGUID[] userTypeIds = GetUserTypes(userTypes);
			var actionLogic = new CreatePaymentMeansActionLogic(repository, userTypeIds, server);
			// Call is async void and returns once OpenForm reaches its first pending await.
			// form.Show runs before that point, so the form is already shown when SelectUser runs.
			actionLogic.Call();

			BLUser user = GetUser(selectedObject);

			// The user is wrapped as a FoundUserRow so it can be passed to SelectUser.
			actionLogic.SelectUser(new FoundUserRow(user));
		}
	}
}
