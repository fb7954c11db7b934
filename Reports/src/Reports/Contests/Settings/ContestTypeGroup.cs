namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    using Com.Torsatra.ServiceManager.BizLogic;

    /// <summary>
    /// A contest type of the server with the group that it belongs to.
    /// </summary>
    internal class ContestTypeGroup
    {
        public ContestTypeGroup(BLBaseGUID groupId)
        {
            this.GroupId = groupId;
        }

        public BLBaseGUID GroupId { get; }

        public BLBaseGUID Id { get; set; }
    }
}
