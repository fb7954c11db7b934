/*
 * Base for a row of slot timeout settings. It reads only the availability type, as a selector over
 * the DYID_SLOT_MACHINE_AVAILABILITY_TYPE dictionary. Its constructors are protected, so only
 * subclasses create it, and the parameterless one leaves AvailabilityType null.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.SlotTimeouts
{
    /// <summary>
    /// The timeouts settings of the game machines of one availability type.
    /// </summary>
    internal class BLSlotTimeoutsSettings : BLReportBase
    {
        protected BLSlotTimeoutsSettings(TSlotPoolTimeoutsSettings transport, IServer server)
            : base(transport, server)
        {
            AvailabilityType = TLConverter.GetTypesSelector("DYID_SLOT_MACHINE_AVAILABILITY_TYPE", server, transport.availabilityType);
        }

        protected BLSlotTimeoutsSettings()
        {
        }

        [CommonCategory]
        [DisplayText("Availability type")]
        public TypesSelector AvailabilityType { get; }

        public override string GetCaption()
        {
            return "Slot timeouts settings";
        }

        public override string[] GetOrderProperties()
        {
            // nameof keeps this order entry in step with the property if the property is renamed.
            return new[] { nameof(AvailabilityType) };
        }
    }
}
