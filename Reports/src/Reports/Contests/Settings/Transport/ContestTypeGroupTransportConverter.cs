/*
 * An extension that turns a TContestType transport into a ContestTypeGroup, passing the group GUID
 * to the constructor and setting Id from the transport's id.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport
{
    using BizLogic;
    using TransportLayer;

    internal static class ContestTypeGroupTransportConverter
    {
        public static ContestTypeGroup Create(this TContestType transport)
        {
            return new ContestTypeGroup(transport.groupId.GetBaseGUID())
            {
                Id = transport.id.GetBaseGUID(),
            };
        }
    }
}
