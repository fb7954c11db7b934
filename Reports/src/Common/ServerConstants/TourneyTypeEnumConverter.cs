/*
 * Pairs each TourneyTypes member with the matching id from BLTourneyTypes and hands that table to
 * GuidEnumConverter.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Maps the tournament kinds to the server's ids.
    /// </summary>
    public class TourneyTypeEnumConverter : GuidEnumConverter<TourneyTypes>
    {
        /// <summary>
        /// The dictionary uses index assignment, so a repeated key would overwrite the earlier
        /// entry rather than throw. A TourneyTypes member not listed here has no entry.
        /// </summary>
        public TourneyTypeEnumConverter(BLTourneyTypes tourneyTypes)
            : base(new Dictionary<TourneyTypes, BLBaseGUID>
            {
                [TourneyTypes.Regular] = tourneyTypes.Regular,
                [TourneyTypes.SitAndGo] = tourneyTypes.SitAndGo,
                [TourneyTypes.Windfall] = tourneyTypes.Windfall,
                [TourneyTypes.Live] = tourneyTypes.Live
            })
        {
        }
    }
}
