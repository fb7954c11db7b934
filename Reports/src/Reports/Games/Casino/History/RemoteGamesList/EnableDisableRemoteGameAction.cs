/*
 * Toggles whether the selected remote game is enabled by asking the server asynchronously to set
 * the opposite of its current state.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
	class EnableDisableRemoteGameAction: SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Enable/Disable";
		}

		protected override string Permission
		{
			get { return "Enable/Disable remote game"; }
		}

		protected override void Execute(BLBase selectedObject)
		{
			var remoteGame = (BLRemoteGamesListItem)selectedObject;
			// For example, if Enabled is true, false is sent. The local item is not updated here.
			bool enabled = !remoteGame.Enabled;
			// The new flag is passed twice: once inside the transportable object and once as a
			// separate argument.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_REMOTE_GAME_ENABLED, remoteGame.Server,
												new object[]
													{
														new BLRemoteGamesListItemTransportable(remoteGame, enabled),
														enabled
													}, typeof(BLRemoteGamesListItem));
		}
	}
}
