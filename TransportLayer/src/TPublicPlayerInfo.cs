/*
 * Identifiable player view with face, login, nickname and status, plus an optional short id and an
 * optional reactivation date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPublicPlayerInfo : TIdentifiableTransportObject
	{
		public string face;
		public string login;
		public string nickname;
		public DateTime? reactivationDate;
		public int? shortId;
		public TGuid status;

		public TPublicPlayerInfo()
		{
		}
	}
}
