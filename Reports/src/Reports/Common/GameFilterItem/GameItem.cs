using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// One entry of a games selector: a name shown to the user and the ids of every game behind it.
    /// Items sort by name.
    /// </summary>
    public class GameItem<T> : IComparable<GameItem<T>>
    {
        public GameItem(ICollection<T> key, string name)
        {
            Key = key;
            Name = name;
        }

        public ICollection<T> Key { get; }

        public string Name { get; }

        public int CompareTo(GameItem<T> other)
        {
            return string.Compare(Name, other?.Name, StringComparison.CurrentCulture);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
