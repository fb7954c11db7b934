/*
 * Chinese poker variant of the comp-points earn structure bean, adding a game filter (name, seats,
 * game types and a point score range) to the base class's rake ranges. The loading constructor
 * reads the first filter of the transport into the properties. CreateTransport takes the common
 * fields from the base and attaches one TChinesePokerGameFilter built from the current properties.
 * Verify adds a range check and empty-filter checks to the base errors.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans
{
    internal class ChinesePokerCompPointsEarnStructureBean : CompPointsEarnStructureBean
    {
        private readonly string minMaxGroupName;

        /// <summary>
        /// For a new structure, the type GUID is the PokerRake constant from the session cache for
        /// the given server, and the base seeds one open-ended range.
        /// </summary>
        public ChinesePokerCompPointsEarnStructureBean(string minMaxGroupName, IServer server) :
            base(SessionDataCache.Instance[server].Constants.CompPointsStructureTypes.PokerRake)
        {
            this.minMaxGroupName = minMaxGroupName;
        }

        public ChinesePokerCompPointsEarnStructureBean(TCompPointsEarnStructure transport, string minMaxGroupName) : base(transport)
        {
            this.minMaxGroupName = minMaxGroupName;

            // Only the first filter is read. First throws on an empty filter array, and the cast
            // throws if the element is not a Chinese poker filter.
            var filter = (TChinesePokerGameFilter) transport.filter.First();

            NameCondition = filter.name;
            Seats = TLConverterBase.GetGUIDsList(filter.seats);
            GameTypes = TLConverterBase.GetGUIDsList(filter.gameTypes);
            PointScoreFrom = filter.pointScoreFrom.GetDecimalNullable();
            PointScoreTo = filter.pointScoreTo.GetDecimalNullable();
        }

        public IReadOnlyList<BLBaseGUID> GameTypes { get; set; }

        public decimal? PointScoreFrom { get; set; }

        public decimal? PointScoreTo { get; set; }

        public IReadOnlyList<BLBaseGUID> Seats { get; set; }

        public string NameCondition { get; set; }

        public override TCompPointsEarnStructure CreateTransport()
        {
            var transport = base.CreateTransport();

            var filter = new TChinesePokerGameFilter
            {
                name = NameCondition.PrepareString(),
                gameTypes = GameTypes.PrepareGuidArray(),
                pointScoreFrom = PointScoreFrom.PrepareDecimal(),
                pointScoreTo = PointScoreTo.PrepareDecimal(),
                seats = Seats.PrepareGuidArray(),
            };

            // Exactly one filter is sent, which is the shape the loading constructor reads back
            // with First.
            transport.filter = new[] {filter};

            return transport;
        }

        public override ICollection<string> Verify()
        {
            var errors = base.Verify();

            // This is a lifted comparison, so it is false when either bound is null; an open bound
            // passes, and so do equal bounds.
            if (PointScoreFrom > PointScoreTo)
            {
                errors.Add(string.Format(RANGE_ERROR_FORMAT, minMaxGroupName, name));
            }

            if (Seats == null || !Seats.Any())
            {
                errors.Add(string.Format(FILTER_ERROR_FORMAT, "Seats", name));
            }

            if (GameTypes == null || !GameTypes.Any())
            {
                errors.Add(string.Format(FILTER_ERROR_FORMAT, "Games", name));
            }

            return errors;
        }
    }
}
