namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout
{
    /// <summary>
    /// Sent when the shootout option is checked or unchecked.
    /// </summary>
    internal class ShootoutCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public ShootoutCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.Shootout, optionChecked)
        {
        }
    }
}
