/*
 * Describes a report column that holds a list of promo usages. The constructor registers Format as
 * the column's string formatter and marks the column as a memo, so it can hold the multi-line text
 * Format produces.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using System;
using System.Collections.Generic;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	internal class PromoUsageGuidAndTypeReportPropertyDescriptor : ReportPropertyDescriptor<IReadOnlyList<BLPromoUsageGuidAndType>>
	{
		public PromoUsageGuidAndTypeReportPropertyDescriptor()
		{
			base.HasValueFormatter<string>(new Func<IReadOnlyList<BLPromoUsageGuidAndType>, string>(PromoUsageGuidAndTypeReportPropertyDescriptor.Format), null);
			base.AsMemo();
		}

		/// <summary>
		/// Writes one line per entry: the promo type text, a colon and the short GUID. A line break
		/// goes in only before the second and later entries. So two entries give "type1: id1", a
		/// newline, then "type2: id2", with no trailing newline, and an empty list gives an empty
		/// string.
		/// </summary>
		private static string Format(IReadOnlyList<BLPromoUsageGuidAndType> promoUsageGuidAndTypes)
		{
			StringBuilder stringBuilder = new StringBuilder();
			foreach (BLPromoUsageGuidAndType blpromoUsageGuidAndType in promoUsageGuidAndTypes)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.AppendLine();
				}
				stringBuilder.Append(blpromoUsageGuidAndType.PromoType.GetCurrentItemText + ": " + BLHelper.GuidToShortString(blpromoUsageGuidAndType.Guid));
			}
			return stringBuilder.ToString();
		}
	}
}
