using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using BizDateRange = Com.Torsatra.ServiceManager.BizLogic.DateRange;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// Business POKO for representation of common report period filter which is a composition of date from/to.<br/>
	///
	/// Only one field is included, because BLDateFilter can be derived from this class. In Serializable derived classes
	/// there couldn't be two base Serializable classes (SerializableAttribute isn't Inheritable) and we have
	/// OpenReport(receive) methods for transport object. This object can't recognize what object was serialized using
	/// Serializable date from/date to fields or something else.<br/>
	///
	/// See also TRepPeriodFilter.
	/// </summary>
	[Serializable]
	[NoPaging()]
	[ClassVersion("1.4")]
	internal class BLRepPeriodFilter : BLBaseRepPeriodFilter<BLDateRange>
	{
		/// <summary>
		/// Gets/sets the period for report.
		/// </summary>
		[DisplayText("Reporting period")]
		[FilterCategory()]
		[DescriptionText("Global reporting period")]
		public BLDateRange ReportPeriod
		{
			// Stored in the base ReportPeriodRange. This property only exposes it under the
			// date-only name, with display attributes.
			get { return base.ReportPeriodRange; }
			set { ReportPeriodRange = value; }
		}

		/// <summary>
		/// A new filter starts with the rolling period Today.
		/// </summary>
		protected override BLDateRange CreateRange()
			=> new BLDateRange(BizDateRange.RollingPeriodType.Today);

		// For serialization
		public BLRepPeriodFilter()
		{
		}


		/// <summary>
		/// Leaves the range for the base class to set up for this server.
		/// </summary>
		public BLRepPeriodFilter(IServer server) : base(server)
		{
		}

	    protected BLRepPeriodFilter(SerializationInfo si, StreamingContext ctx)
	        : base(si, ctx)
	    {
	    }

        /// <summary>
        /// The period is the only field. Derived filters replace this list with their own.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { nameof(ReportPeriod) };
        }
	}
}
