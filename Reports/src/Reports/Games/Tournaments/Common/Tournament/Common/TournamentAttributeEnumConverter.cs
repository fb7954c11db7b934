/*
 * Turns the server's attribute ids into TournamentAttribute values. The public constructor pairs
 * each of the seven attributes with its id from the constants. The private one passes that map to
 * the base converter and keeps the ids as a set. CreateEnumList uses that set to filter the
 * incoming ids before the base conversion.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common
{
    /// <summary>
    /// Maps each tournament attribute to the server's id of it.
    /// </summary>
    internal class TournamentAttributeEnumConverter : GuidEnumConverter<TournamentAttribute>
    {
        /// <summary>
        /// These are the ids the map holds; CreateEnumList checks each incoming id against them.
        /// </summary>
        private readonly HashSet<BLBaseGUID> known;

        public TournamentAttributeEnumConverter(TournamentAttributeIds ids)
            : this(new Dictionary<TournamentAttribute, BLBaseGUID>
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

        private TournamentAttributeEnumConverter(Dictionary<TournamentAttribute, BLBaseGUID> ids)
            : base(ids)
        {
            known = new HashSet<BLBaseGUID>(ids.Values);
        }

        /// <summary>
        /// The attributes of the ids; an id of an attribute this client does not know is left out.
        /// </summary>
        public IReadOnlyList<TournamentAttribute> CreateEnumList(TGuid[] ids)
        {
            // The filter runs before the base overload, so that overload never sees an unknown id.
            // For example, the AllInOrFold id followed by an unlisted id yields just
            // [AllInOrFold].
            return CreateEnumList(TLConverterBase.GetGUIDsList(ids).Where(known.Contains));
        }
    }
}
