using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
	/// <summary>
	/// The categories whose operations an audit log filter offers.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	internal class AuditLogOperationSelectorAttribute : Attribute
	{
		public AuditLogOperationSelectorAttribute(params AuditLogOperationCategory[] categories)
		{
			Categories = categories;
		}

		public AuditLogOperationCategory[] Categories { get; }
	}
}
