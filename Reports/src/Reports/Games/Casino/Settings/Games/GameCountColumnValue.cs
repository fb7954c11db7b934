/*
 * Sortable grid cell value that pairs a total count with an active count and displays them as
 * "active (total)".
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
    internal class GameCountColumnValue : IComparable, IComparable<GameCountColumnValue>
    {
        private readonly int count;
        private readonly int activeCount;

        public GameCountColumnValue(int count, int activeCount)
        {
            this.count = count;
            this.activeCount = activeCount;
        }

        public int CompareTo(object obj)
        {
            // An argument of any other type makes the cast throw.
            return CompareTo((GameCountColumnValue)obj);
        }

        public int CompareTo(GameCountColumnValue other)
        {
            // Orders by total first, then by active count; for example, (5,2) sorts after (3,4),
            // and (5,1) sorts before (5,2).
            if (this.count != other.count)
            {
                return this.count - other.count;
            }

            return this.activeCount - other.activeCount;
        }

        public override string ToString()
        {
            // Any non-positive total displays as "0", and the active count is hidden.
            if (count <= 0)
                return "0";
            return $"{activeCount} ({count})";
        }
    }
}
