using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of player hand attribute types
    /// </summary>
    public class PlayerHandAttributeTypeIds
    {
        /// <summary>
        /// Builds one BLBaseGUID per hand attribute type from the server transport, always with 0L
        /// as the first argument.
        /// </summary>
        public PlayerHandAttributeTypeIds(TPlayerHandAttributeTypes playerHandAttribute)
        {
            // The short names are kept exactly as the server transport spells them, in PascalCase
            // form.
            Pbl = new BLBaseGUID(0L, playerHandAttribute.PBL);
            Fr = new BLBaseGUID(0L, playerHandAttribute.FR);
            Fe = new BLBaseGUID(0L, playerHandAttribute.FE);
            Fsh = new BLBaseGUID(0L, playerHandAttribute.FSH);
            NewPlayer = new BLBaseGUID(0L, playerHandAttribute.NEW_PLAYER);
            Vpip = new BLBaseGUID(0L, playerHandAttribute.VPIP);
            Pfr = new BLBaseGUID(0L, playerHandAttribute.PFR);
            // This property starts with an underscore because a C# identifier cannot begin with a
            // digit, which matches the _3BET_PF transport field.
            _3BetPf = new BLBaseGUID(0L, playerHandAttribute._3BET_PF);
        }

        /// <summary>
        /// PBL
        /// </summary>
        public BLBaseGUID Pbl { get; }

        /// <summary>
        /// FR
        /// </summary>
        public BLBaseGUID Fr { get; }

        /// <summary>
        /// FE
        /// </summary>
        public BLBaseGUID Fe { get; }

        /// <summary>
        /// FSH
        /// </summary>
        public BLBaseGUID Fsh { get; }

        /// <summary>
        /// New player
        /// </summary>
        public BLBaseGUID NewPlayer { get; }

        /// <summary>
        /// Vpip
        /// </summary>
        public BLBaseGUID Vpip { get; }

        /// <summary>
        /// Pfr
        /// </summary>
        public BLBaseGUID Pfr { get; }
        
        /// <summary>
        /// 3Bet PF
        /// </summary>
        public BLBaseGUID _3BetPf { get; }
    }
}
