/*
 * Configures how transaction rows are displayed. ElapsedTime gets a dedicated time-span
 * descriptor. The Status column gets a color formatter that maps each known status to a highlight
 * color. The lookup uses the status constants of the row's own server.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.PropertyDescriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions
{
	internal class TransactionReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLTransaction>
	{
		public override void Configure()
		{
			// ElapsedTime is a TimeSpan and is shown through ElapsedTimePropertyDescriptor rather
			// than the default formatting.
			SetPropertyDescriptor<TimeSpan>((BLTransaction transaction) => transaction.ElapsedTime,
				new ElapsedTimePropertyDescriptor());
			WithProperty<TypesSelector>((BLTransaction transaction) => transaction.Status)
				.HasColorFormatter(FormatColorStatus);
		}

		/// <summary>
		/// The checks run in order against context.Constants. Approved and any status not listed
		/// return null, meaning no highlight color. For example, a Locked row gets orange and a
		/// Failed row gets red.
		/// </summary>
		private static Color? FormatColorStatus(TypesSelector status, BLTransaction context)
		{
			var selectedStatus = status.Selected;
			BLPaymentOperationStatuses allTransactionStatuses = context.Constants.PaymentOperationStatuses;

			if (selectedStatus.Equals(allTransactionStatuses.Approved))
				return null;

			if (selectedStatus.Equals(allTransactionStatuses.Failed))
				return UserColors.RedColor;
			
			if (selectedStatus.Equals(allTransactionStatuses.Locked))
				return UserColors.OrangeColor;
			
			if (selectedStatus.Equals(allTransactionStatuses.Pending))
				return UserColors.GrayColor;
			
			if (selectedStatus.Equals(allTransactionStatuses.Started))
				return UserColors.GreenColor;

			return null;
		}
	}
}
