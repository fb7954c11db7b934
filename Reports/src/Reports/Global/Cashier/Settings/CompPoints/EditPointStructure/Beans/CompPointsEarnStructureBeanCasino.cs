/*
 * Casino variant of the earn structure bean, typed as BetSum and filtered by machine name, room
 * name and a list of game names. Loading reads the first transport filter, CreateTransport
 * attaches one TCasinoGroupFilter, and Verify requires at least one game.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans
{
    internal class CompPointsEarnStructureBeanCasino : CompPointsEarnStructureBean
    {
        public CompPointsEarnStructureBeanCasino(IServer server) :
            base(SessionDataCache.Instance[server].Constants.CompPointsStructureTypes.BetSum)
        {
        }

        public CompPointsEarnStructureBeanCasino(IServer server, TCompPointsEarnStructure transport) : base(transport)
        {
            // First throws on an empty filter array, and the cast throws for any other filter
            // type.
            var filter = (TCasinoGroupFilter) transport.filter.First();

            MachineName = filter.machineName;
            RoomName = filter.roomName;
            Games = filter.gameNames.ToList();
        }

        public IReadOnlyList<string> Games { get; set; }

        public string MachineName { get; set; }

        public string RoomName { get; set; }

        public override TCompPointsEarnStructure CreateTransport()
        {
            var transport = base.CreateTransport();

            // Games starts null on a new bean, and ToArray throws on null, so Games must be set
            // before this runs.
            var filter = new TCasinoGroupFilter
            {
                machineName = MachineName.PrepareString(),
                roomName = RoomName.PrepareString(),
                gameNames = Games.ToArray(),
            };

            // A single filter is sent, matching what the loading constructor reads with First.
            transport.filter = new[] {filter};

            return transport;
        }

        public override ICollection<string> Verify()
        {
            var errors = base.Verify();

            if (Games == null || !Games.Any())
            {
                errors.Add(string.Format(FILTER_ERROR_FORMAT, "Games", name));
            }

            return errors;
        }
    }
}
