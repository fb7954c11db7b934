using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common
{
    /// <summary>
    /// Maps each tournament attribute to the server's id of it.
    /// </summary>
    internal class TournamentAttributeEnumConverter : GuidEnumConverter<TournamentAttribute>
    {
        public TournamentAttributeEnumConverter(TournamentAttributeIds ids)
            : base(new Dictionary<TournamentAttribute, BLBaseGUID>
            {
                { TournamentAttribute.AllInOrFold, ids.AllInOrFold },
                { TournamentAttribute.AllInTournament, ids.AllInTournament },
                { TournamentAttribute.ButtonBlind, ids.ButtonBlind },
                { TournamentAttribute.DealMaking, ids.DealMaking },
                { TournamentAttribute.Flipout, ids.Flipout },
                { TournamentAttribute.Seats10Max, ids.Seats10Max },
                { TournamentAttribute.TournamentJackpot, ids.TournamentJackpot }
            })
        {
        }
    }
}
