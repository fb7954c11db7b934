using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    /// <summary>
    /// A player group as lists of groups show it: its id and name; groups sort by name.
    /// </summary>
    internal class BLPlayerGroupName : BLBase, IComparable<BLPlayerGroupName>
    {
        public BLPlayerGroupName(TPlayerGroupName transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
        }

        public string Name { get; }

        public int CompareTo(BLPlayerGroupName other)
        {
            return string.Compare(Name, other?.Name, StringComparison.CurrentCultureIgnoreCase);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
