using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
    /// <summary>
    /// The player groups a player is in: those it was simply included in and those it is kept in
    /// for good, less those it is kept out of for good.
    /// </summary>
    public class BLPlayerGroupsInfo
    {
        public BLPlayerGroupsInfo(TGuid[] simplyIncluded, TGuid[] permanentlyIncluded, TGuid[] permanentlyExcluded, IServer server)
        {
            List<BLBaseGUID> excluded = TLConverterBase.GetGUIDsList(permanentlyExcluded).ToList();
            GroupIds = TLConverterBase.GetGUIDsList(simplyIncluded).Concat(TLConverterBase.GetGUIDsList(permanentlyIncluded))
                .Where(id => !excluded.Contains(id)).Distinct().ToList();
        }

        public IReadOnlyList<BLBaseGUID> GroupIds { get; }

        public override string ToString()
        {
            return string.Join(", ", GroupIds.Select(id => id.ToShortString()));
        }
    }
}
