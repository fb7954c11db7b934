/*
 * Keeps a user-search editor and two "include operations" switches in step with one
 * FindUsersIncludeSystemData object. The setter stores the object, pushes its flags into the
 * control and its user data into the inner FindUsersDataGUIConverter. The getter writes the edited
 * values back into that same stored object and returns it, so Value must be set before it is read.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations
{
	internal class FindUsersIncludeSystemDataGUIConverter : BaseGUIConverter<FindUsersIncludeSystemData, FindUsersIncludeSystemControl>
	{
		/// <summary>
		/// Bound at construction to the control's multi-user view, so both converters edit one
		/// shared control.
		/// </summary>
		private readonly FindUsersDataGUIConverter findUsersDataGuiConverter;
		/// <summary>
		/// Last object given to the setter; the getter mutates and returns this very instance
		/// instead of building a new one.
		/// </summary>
		private FindUsersIncludeSystemData findUsersIncludeSystemData;

		public FindUsersIncludeSystemDataGUIConverter()
		{
			control = new FindUsersIncludeSystemControl();
			findUsersDataGuiConverter = new FindUsersDataGUIConverter(control.FindMultiUsersView);
		}

		public override FindUsersIncludeSystemData Value
		{
			get
			{
				// Only Users is copied back, so other members of the stored FindUsersData keep
				// what the setter supplied.
				findUsersIncludeSystemData.FindUsersData.Users = findUsersDataGuiConverter.Value.Users;
				findUsersIncludeSystemData.IncludeOperationMadeBySystem = control.IncludeOperationMadeBySystem;
				findUsersIncludeSystemData.IncludeOperationsMadeByRemoteSystems = control.IncludeOperationsMadeByRemoteSystems;
				return findUsersIncludeSystemData;
			}
			set
			{
				findUsersIncludeSystemData = value;
				// The remote-systems switch is hidden when the feature is off, but its value is
				// still written and read below; nothing here shows it again.
				if (!findUsersIncludeSystemData.RemoteSystemsEnabled)
				{
					control.HideIncludeOperationsMadeByRemoteSystems();
				}

				control.IncludeOperationMadeBySystem = value.IncludeOperationMadeBySystem;
				control.IncludeOperationsMadeByRemoteSystems = value.IncludeOperationsMadeByRemoteSystems;
				findUsersDataGuiConverter.Value = value.FindUsersData;
			}
		}

		public override void SetTooltip(string tooltip)
		{
			control.SetTooltip(tooltip);
		}
	}
}
