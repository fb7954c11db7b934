using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting
{
    /// <summary>
    /// A tournament setting that a search found, with the kind of its schedule ("Daily",
    /// "Once"...); no schedule when it has none.
    /// </summary>
    internal class BLFoundTournamentSetting : BLBaseFoundTournament
    {
        public BLFoundTournamentSetting(TTournamentSettingsShortInfo transport, IServer server)
            : base(transport, transport.caption?.name, transport.caption?.tourneyType, transport.caption?.cost,
                "DYID_TOURNAMENT_SETTINGS_STATUS", transport.status, server)
        {
            if (transport.schedule != null)
            {
                Schedule = transport.schedule.GetType().Name.Substring(1).Replace("Schedule", string.Empty);
            }
        }

        public string Schedule { get; }

        public override string TypeCode => TourneyTypeDescription.Convert(TourneyType);
    }
}
