/*
 * Arguments pairing a tournament settings guid with a password array and a schedule, held in the
 * field named shedule.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TSetTournamentScheduleArgs : TBaseTransportObject
	{
		public string[] passwords;
		public TBaseSchedule shedule;
		public TGuid tournamentSettingsGuid;

		public TSetTournamentScheduleArgs()
		{
		}
	}
}
