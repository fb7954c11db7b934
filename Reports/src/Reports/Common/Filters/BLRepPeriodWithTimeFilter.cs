using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// Business POKO for representation of common report period filter which is a composition of date+time from/to.<br/>
	///
	/// Only one field is included, because BLDateFilter can be derived from this class. In Serializable derived classes
	/// there couldn't be two base Serializable classes (SerializableAttribute isn't Inheritable) and we have
	/// OpenReport(receive) methods for transport object. This object can't recognize what object was serialized using
	/// Serializable date from/date to fields or something else.<br/>
	///
	/// See also TRepPeriodWithTimeFilter.
	/// </summary>
	[Serializable]
	[NoPaging()]
	[ClassVersion("1.3")]
	internal class BLRepPeriodWithTimeFilter : BLBaseRepPeriodFilter<BLDateTimeRange>
	{
		#region ctor

		// For serialization
		protected BLRepPeriodWithTimeFilter()
		{
		}

		/// <summary>
		/// Leaves the range for the base class to set up for this server.
		/// </summary>
		protected BLRepPeriodWithTimeFilter(IServer server) : base(server)
		{
		}

	    protected BLRepPeriodWithTimeFilter(SerializationInfo si, StreamingContext ctx)
	        : base(si, ctx)
	    {
	    }
		#endregion

		/// <summary>
		/// Gets/sets the period for report.
		/// </summary>
		[DisplayText("Reporting period")]
		[FilterCategory()]
		[DescriptionText("Global reporting period")]
		public virtual BLDateTimeRange ReportPeriodWithTime
		{
			get { return base.ReportPeriodRange; }
			set { ReportPeriodRange = value; }
		}

		/// <summary>
		/// A new filter starts with BLDateTimeRange.CreateDefaultRange, not a rolling period.
		/// </summary>
		protected override BLDateTimeRange CreateRange()
			=> BLDateTimeRange.CreateDefaultRange();

        /// <summary>
        /// Derived filters override this and list this name among their own fields.
        /// </summary>
        public override String[] GetOrderProperties()
        {
            return new string[]
                   {
                       nameof(ReportPeriodWithTime)
                   };
        }
    }
}
