namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations
{
    using System.Linq;
    using Common.FindObjects.User;

    /// <summary>
    /// FindUsersControl GUI Converter.
    /// </summary>
    internal class FindUsersDataGUIConverter : UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters.BaseGUIConverter<FindUsersData, FindUsersControl>
    {
        /// <summary>
        /// The view.
        /// </summary>
        private readonly FindMultiUsersView view;

        /// <summary>
        /// The find users data.
        /// </summary>
        private FindUsersData findUsersData;

        /// <summary>
        /// The presenter
        /// </summary>
        private FindMultiUsersPresenter presenter;

        /// <summary>
        /// Initializes a new instance of the <see cref="FindUsersDataGUIConverter"/> class.
        /// </summary>
        public FindUsersDataGUIConverter()
        {
            this.control = new FindUsersControl();
            this.view = this.control.FindMultiUsersView;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FindUsersDataGUIConverter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public FindUsersDataGUIConverter(FindMultiUsersView view)
        {
            this.view = view;
        }

        public override FindUsersData Value
        {
            get
            {
                // Valid only after the setter has run, since the presenter and data object are
                // assigned there. The current selection is written into the same instance that was
                // assigned.
                this.findUsersData.Users = this.presenter.SelectedUsers;

                return this.findUsersData;
            }

            set
            {
                this.findUsersData = value;
                // Example: initiators with Player and Admin show the type picker; players with
                // Player alone hide it.
                this.view.UserTypeVisible = this.findUsersData.UserTypes.Count > 1;

                FindMultiUsersService service =
                    new FindMultiUsersService(this.findUsersData.UserTypes, this.findUsersData.Server);
                // Each assignment builds a new service and presenter for the shared view,
                // replacing the previous ones.
                this.presenter = new FindMultiUsersPresenter(this.view, service);

                // A null or empty user list skips preselection and leaves the list empty.
                if (this.findUsersData.Users is { Count: > 0 })
                {
                    this.presenter.Select(this.findUsersData.Users.Select(user =>
                            new FoundUserRow(user))
                        .ToList());
                }
            }
        }

        /// <inheritdoc />
        public override void SetTooltip(string tooltip)
        {
            this.control.SetTooltip(tooltip);
        }
    }
}
