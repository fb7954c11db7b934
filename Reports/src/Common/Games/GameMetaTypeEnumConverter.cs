/*
 * Gives the base GuidEnumConverter the five kinds of games, each paired with the id the server's
 * meta type constants give it, so the base class can translate between them.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    /// <summary>
    /// Maps each kind of games to its server id.
    /// </summary>
    public class GameMetaTypeEnumConverter : GuidEnumConverter<GameMetaType>
    {
        /// <summary>
        /// The table is built from gameMetaTypes on every construction; a null argument throws
        /// before the base constructor runs.
        /// </summary>
        public GameMetaTypeEnumConverter(BLGameMetaTypes gameMetaTypes) : base(new Dictionary<GameMetaType, BLBaseGUID>
        {
            { GameMetaType.Casino, gameMetaTypes.Casino },
            { GameMetaType.Poker, gameMetaTypes.Poker },
            { GameMetaType.ChinesePoker, gameMetaTypes.ChinesePoker },
            { GameMetaType.Club, gameMetaTypes.Club },
            { GameMetaType.Remote, gameMetaTypes.Remote }
        })
        {
        }
    }
}
