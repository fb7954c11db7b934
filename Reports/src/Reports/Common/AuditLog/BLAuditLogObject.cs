using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
	/// <summary>
	/// What an audit log record is about, by its id, kind and name.
	/// </summary>
	internal class BLAuditLogObject
	{
		public BLAuditLogObject(TAuditLogObject transport)
		{
			Guid = TLConverterBase.GetBaseGUID(transport?.guid);
			ObjectType = TLConverterBase.GetBaseGUID(transport?.objectType);
			ObjectName = transport?.objectName;
		}

		public BLBaseGUID Guid { get; }

		public BLBaseGUID ObjectType { get; }

		public string ObjectName { get; }
	}
}
