using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    /// <summary>
    /// A payout table as it is created or updated: its name and structure type; each kind of
    /// table builds its own transport.
    /// </summary>
    internal abstract class BLBasePayoutTable : BLBaseEditable<TPayoutStructure>
    {
        protected BLBasePayoutTable(TPayoutStructure obj, IServer server)
            : base(obj, server)
        {
            Name = obj.name;
            StructureTypeId = TLConverterBase.GetBaseGUID(obj.structureType);
        }

        public string Name { get; set; }

        public BLBaseGUID StructureTypeId { get; set; }

        protected abstract TPayoutStructure CreatePayoutStructure();

        protected override TPayoutStructure ConverToTransport()
        {
            TPayoutStructure structure = CreatePayoutStructure();
            structure.name = Name;
            structure.structureType = TLConverter.PrepareGuid(StructureTypeId);
            return structure;
        }
    }
}
