using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects
{
    /// <summary>
    /// The columns that found tournaments and settings share: the kind's code, the name and the
    /// cost in the server's format.
    /// </summary>
    internal abstract class BaseFindTournamentItemViewModel
    {
        protected BaseFindTournamentItemViewModel(BLBaseFoundTournament found, ServerFormatProvider provider)
        {
            Type = found.TypeCode;
            Name = found.Name;
            Cost = found.Cost.ToString(provider);
        }

        public string Type { get; }

        public string Name { get; }

        public string Cost { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
