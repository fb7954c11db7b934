using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name
{
    /// <summary>
    /// A mission's name in one language, with its description in that language when it has one.
    /// </summary>
    internal class MissionName
    {
        public MissionName(BLBaseGUID language, string name)
        {
            Language = language;
            Name = name;
        }

        public BLBaseGUID Language { get; }

        public string Name { get; }

        public string Description { get; set; }
    }
}
