/*
 * Identifiable user record: login, face, alias, full and nick names, status, type, an optional
 * short id and an optional registration date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TUser : TIdentifiableTransportObject
	{
		public string alias;
		public string face;
		public string fullName;
		public string login;
		public string nickName;
		public DateTime? regDate;
		public int? shortId;
		public TGuid status;
		public TGuid type;

		public TUser()
		{
		}
	}
}
