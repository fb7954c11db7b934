using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Caption data for a tournament; start date is nullable.
	/// </summary>
	public class TTournamentCaptionData : TCaptionData
	{
		public TPocketMoney cost;
		public string name;
		public DateTime? startDate;
		public TGuid tourneyType;

		public TTournamentCaptionData()
		{
		}
	}
}
