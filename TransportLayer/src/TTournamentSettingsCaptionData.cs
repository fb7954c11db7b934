/*
 * Caption data for settings: name, cost and tourney type, without the start date that tournament
 * captions carry.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentSettingsCaptionData : TCaptionData
	{
		public TPocketMoney cost;
		public string name;
		public TGuid tourneyType;

		public TTournamentSettingsCaptionData()
		{
		}
	}
}
