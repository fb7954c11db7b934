/*
 * Identifiable short view of a tournament: caption data, status, starting stack and an optional
 * registration finish date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentShortInfo : TIdentifiableTransportObject
	{
		public TTournamentCaptionData caption;
		public DateTime? registrationFinishDate;
		public TDecimal startingStack;
		public TGuid status;

		public TTournamentShortInfo()
		{
		}
	}
}
