using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    /// <summary>
    /// Search box for one user; the chosen user is shown with its full name and registration
    /// time.
    /// </summary>
    internal class FindSingleUserView : FindSingleObjectView<FoundUserRow>
    {
        public FindSingleUserView(PopupContainerEdit popupContainerEdit)
            : base(popupContainerEdit)
        {
            ObjectType = "users";
            AddColumn(nameof(FoundUserRow.Login));
            AddColumn(nameof(FoundUserRow.FullName));
            AddColumn(nameof(FoundUserRow.RegDate));
        }

        protected override string SelectedToString(FoundUserRow selected)
        {
            return UserHelper.GetFoundUserText(selected.User);
        }
    }
}
