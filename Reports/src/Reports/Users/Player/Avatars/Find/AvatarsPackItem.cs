using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find
{
    /// <summary>
    /// An avatars pack as a choice: its id and name.
    /// </summary>
    internal class AvatarsPackItem
    {
        public AvatarsPackItem(BLBaseGUID id, string name)
        {
            Id = id;
            Name = name;
        }

        public BLBaseGUID Id { get; }

        public string Name { get; }

        public string FormatName()
        {
            return Name;
        }
    }
}
