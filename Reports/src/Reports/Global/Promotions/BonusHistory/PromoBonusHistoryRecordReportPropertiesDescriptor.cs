/*
 * Configures how BLPromoBonusHistoryRecord properties are presented: RecordType gets a row color
 * from FormatColor and Comment is shown as multi-line memo text.
 */
using System;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory
{
	internal class PromoBonusHistoryRecordReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPromoBonusHistoryRecord>
	{
		public override void Configure()
		{
			this.WithProperty(promoBonusHistoryRecord => promoBonusHistoryRecord.RecordType)
			    .HasColorFormatter(FormatColor);

			this.WithProperty(promoBonusHistoryRecord => promoBonusHistoryRecord.Comment)
			    .AsMemo();
		}

		/// <summary>
		/// Returns red only for fraud records; null leaves the default color for every other record
		/// type.
		/// </summary>
		private static Color? FormatColor(BLPromoBonusHistoryRecord context)
		{
			return context.RecordTypeId.Equals(context.Constants.PromoBonusHistoryType.Fraud)
				       ? UserColors.RedColor
				       : (Color?)null;
		}
	}
}
