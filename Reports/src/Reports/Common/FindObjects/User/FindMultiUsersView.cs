using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    /// <summary>
    /// Search box for several users: the rows checked in the results are added to the list of
    /// chosen users below the box.
    /// </summary>
    internal class FindMultiUsersView : FindMultiObjectView<FoundUserRow>, IFindMultiObjectsView<FoundUserRow>
    {
        private readonly SelectedObjectsControl selectedObjectsControl;
        private readonly GridColumn userTypeColumn;

        public FindMultiUsersView(PopupContainerEdit popupContainerEdit, SelectedObjectsControl selectedObjectsControl)
            : base(popupContainerEdit)
        {
            this.selectedObjectsControl = selectedObjectsControl;
            ObjectType = "users";
            AddColumn(nameof(FoundUserRow.Login));
            AddColumn(nameof(FoundUserRow.FullName));
            userTypeColumn = AddColumn(nameof(FoundUserRow.UserType));
            userTypeColumn.Visible = false;
            selectedObjectsControl.Remove = row => Remove?.Invoke((FoundUserRow)row);
        }

        /// <summary>
        /// Shows the users' types when users of more than one type are searched.
        /// </summary>
        public bool UserTypeVisible
        {
            set { Invoke(() => userTypeColumn.Visible = value); }
        }

        public System.Action<FoundUserRow> Remove { private get; set; }

        public void SetSelected(IReadOnlyList<FoundUserRow> users)
        {
            Invoke(() => selectedObjectsControl.SetObjects(users.Cast<object>(), row => ((FoundUserRow)row).User.LongName));
        }
    }
}
