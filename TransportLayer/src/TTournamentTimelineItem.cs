/*
 * Identifiable timeline entry with a status and optional planned and started dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentTimelineItem : TIdentifiableTransportObject
	{
		public DateTime? plannedStartDate;
		public DateTime? startedDate;
		public TGuid status;

		public TTournamentTimelineItem()
		{
		}
	}
}
