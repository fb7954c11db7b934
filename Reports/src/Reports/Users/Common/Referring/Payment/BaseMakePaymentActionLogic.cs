using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring.Payment
{
	/// <summary>
	/// The revenue payment dialog for one or more users of one type: the form takes the comment
	/// (and for agents whether their sub-agents are paid too), Save sends the request.
	/// </summary>
	internal abstract class BaseMakePaymentActionLogic
	{
		protected readonly IDictionary<BLBaseGUID, string> users;
		protected readonly MakePaymentBean bean;
		protected readonly IServer server;

		protected BaseMakePaymentActionLogic(IDictionary<BLBaseGUID, string> users, BLBaseGUID userType, IServer server)
		{
			this.users = users;
			this.server = server;
			IDictionary<BLBaseGUID, string> userTypes = AllDictionaries.Instance.GetDictionary("DYID_USER_TYPE", server);
			bean = new MakePaymentBean
			{
				Logins = users.Values.ToList(),
				UserTypeText = userTypes.ContainsKey(userType) ? userTypes[userType] : string.Empty,
				CanIncludeAllSubAgents = userType.Equals(SessionDataCache.Instance[server].Constants.UserTypes.Agent),
				Save = Save
			};
		}

		public void Call()
		{
			new MakePaymentForm(bean).Show();
		}

		protected abstract void Save();

		protected void PaymentCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			bean.OnSave?.Invoke(eventArgs.IsLoaded);
			if (eventArgs.LogicErrors.Any())
				GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
		}
	}
}
