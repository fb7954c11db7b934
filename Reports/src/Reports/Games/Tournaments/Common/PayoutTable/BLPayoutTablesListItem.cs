using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    /// <summary>
    /// A payout table in the payout tables list: its name and structure type; a table in use is
    /// not editable.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLPayoutTablesListItem : BLReportBase
    {
        protected BLPayoutTablesListItem(TPayoutStructureListItem obj, IServer server)
            : base(obj, server)
        {
            Name = obj.name;
            Editable = obj.editable;
            StructureTypeId = TLConverterBase.GetBaseGUID(obj.structureType);
        }

        protected BLPayoutTablesListItem()
        {
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        public bool Editable { get; }

        public BLBaseGUID StructureTypeId { get; }
    }
}
