/*
 * The "Change percents" action for default affiliate percents. When the permission check on the
 * selected object's server passes, it opens the editing logic in default mode. Otherwise it opens
 * the selected object read-only.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents
{
	internal class ChangeDefaultAffiliatePercentsAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Change percents";
		}

		protected override string Permission => "Change affiliate default percents";

		protected override void Execute(BLBase selectedObject)
		{
			IServer server = selectedObject.Server;
			if (PermissionsUtils.Check(GetPermissions(), server))
			{
				// The constructor without an affiliate id puts the logic in default mode, and the
				// result type is BLDefaultAffiliatePercents.
				new ChangeAffiliatePercentsActionLogic<BLDefaultAffiliatePercents>(server, GetCaption()).Call();
			}
			else
			{
				OpenObjectManager.Instance.OpenObject(selectedObject, editable: false);
			}
		}
	}
}
