/*
 * Identifiable file metadata: file name, description, a user reference and an optional date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TStoredFile : TIdentifiableTransportObject
	{
		public DateTime? date;
		public string descr;
		public string fileName;
		public TUser user;

		public TStoredFile()
		{
		}
	}
}
