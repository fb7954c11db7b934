using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find.Transport
{
    /// <summary>
    /// Builds the avatars pack choices of the server's combo items; none when none came.
    /// </summary>
    internal static class AvatarsPackItemTransportConverter
    {
        public static IReadOnlyList<AvatarsPackItem> Create(TAvatarsPackComboItem[] items, IServer server)
        {
            return (items ?? new TAvatarsPackComboItem[0])
                .Select(item => new AvatarsPackItem(item.guid.GetBaseGUID(), item.name))
                .ToList();
        }
    }
}
