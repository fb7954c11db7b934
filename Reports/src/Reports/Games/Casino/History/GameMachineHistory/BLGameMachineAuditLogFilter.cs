/*
 * Holds the filter for one game machine's audit log report and turns it into a
 * TGameMachineAuditLogFilter for the server. Ids carries the machine GUIDs and DatePeriod the time
 * range. GetTransport copies both and then passes the object to the inherited InitFilter before
 * returning it.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameMachineHistory
{
    /// <summary>
    /// Filter of a game machine's history: the machines it is opened for and the period.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    internal class BLGameMachineAuditLogFilter : BLReportBaseFilter, IGUIDListFilter
    {
        private BLDateTimeRange datePeriod;

        /// <summary>
        /// Not serialized, so a deserialized filter has null ids until they are set again;
        /// GetTransport then sends an empty GUID array instead of failing.
        /// </summary>
        [NonSerialized]
        private BLGUIDList ids;

        protected BLGameMachineAuditLogFilter()
        {
        }

        protected BLGameMachineAuditLogFilter(IServer server)
            : base(server)
        {
        }

        protected BLGameMachineAuditLogFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public BLGUIDList Ids
        {
            get { return ids; }
            set { ids = value; }
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get { return datePeriod; }
            set { datePeriod = value; }
        }

        public override object GetTransport()
        {
            var filter = new TGameMachineAuditLogFilter
            {
                machineGuids = TLConverter.PrepareGUIDArray(ids ?? new BLGUIDList()),
                datePeriod = TLConverter.PrepareDateRange(datePeriod)
            };
            InitFilter(filter);
            return filter;
        }

        /// <summary>
        /// Only DatePeriod is listed; Ids has no display attributes and is left out of this list.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "DatePeriod" };
        }
    }
}
