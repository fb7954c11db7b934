/*
 * Poker variant of the earn structure bean with a game filter of name, stake range, game types,
 * poker game types and seats. The caller supplies the structure type instead of it being looked
 * up. Loading reads the first transport filter into the properties, and CreateTransport attaches a
 * single TPokerGameFilter built from them. Verify adds a stake-range check plus non-empty checks
 * for seats, games and poker game types, the last reported as 'Limit'.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans
{
    internal class CompPointsEarnStructureBeanPoker : CompPointsEarnStructureBean
    {
        private readonly string minMaxGroupName;

        /// <summary>
        /// minMaxGroupName only labels the stake range in the Verify error message.
        /// </summary>
        public CompPointsEarnStructureBeanPoker(string minMaxGroupName, BLBaseGUID pokerRake) : base(pokerRake)
        {
            this.minMaxGroupName = minMaxGroupName;
        }

        public CompPointsEarnStructureBeanPoker(TCompPointsEarnStructure transport, string minMaxGroupName) : base(transport)
        {
            this.minMaxGroupName = minMaxGroupName;

            // First throws on an empty filter array, and the cast throws if the filter is not a
            // poker filter.
            var filter = (TPokerGameFilter) transport.filter.First();

            FromStake = filter.fromStake.GetDecimalNullable();
            ToStake = filter.toStake.GetDecimalNullable();
            NameCondition = filter.name;
            PokerGameTypes = TLConverterBase.GetGUIDsList(filter.pokerGameTypes);
            GameTypes = TLConverterBase.GetGUIDsList(filter.gameTypes);
            Seats = TLConverterBase.GetGUIDsList(filter.seats);
        }

        public override TCompPointsEarnStructure CreateTransport()
        {
            var transport = base.CreateTransport();

            var filter = new TPokerGameFilter
            {
                name = NameCondition.PrepareString(),
                fromStake = FromStake.PrepareDecimal(),
                toStake = ToStake.PrepareDecimal(),
                gameTypes = GameTypes.PrepareGuidArray(),
                pokerGameTypes = PokerGameTypes.PrepareGuidArray(),
                seats = Seats.PrepareGuidArray(),
            };

            // Exactly one filter is sent, which is what the loading constructor reads back.
            transport.filter = new[] {filter};

            return transport;
        }

        public override ICollection<string> Verify()
        {
            var errors = base.Verify();

            // With either stake null the lifted comparison is false, so open bounds pass, and
            // equal bounds pass too.
            if (FromStake > ToStake)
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

            if (PokerGameTypes == null || !PokerGameTypes.Any())
            {
                errors.Add(string.Format(FILTER_ERROR_FORMAT, "Limit", name));
            }

            return errors;
        }

        /// <summary>
        /// Optional: Verify does not check the name condition.
        /// </summary>
        public string NameCondition { get; set; }

        public IReadOnlyList<BLBaseGUID> GameTypes { get; set; }
        
        public IReadOnlyList<BLBaseGUID> PokerGameTypes { get; set; }

        public IReadOnlyList<BLBaseGUID> Seats { get; set; }

        public decimal? FromStake { get; set; }

        public decimal? ToStake { get; set; }
    }
}
