/*
 * Copies ten suspicion ids from the transport object into read-only properties, one per transport
 * field.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the kinds of suspicion that the fraud checks raise against a player.
    /// </summary>
    public class BLSuspicions
    {
        public BLSuspicions(TSuspicions suspicions)
        {
            // Each upper-case property takes the lower-case transport field with the same letters,
            // for example APA from apa and FNPP from fnpp. The constructor does no other mapping.
            APA = new BLBaseGUID(0, suspicions.apa);
            APP = new BLBaseGUID(0, suspicions.app);
            BBP = new BLBaseGUID(0, suspicions.bbp);
            DPP = new BLBaseGUID(0, suspicions.dpp);
            EPA = new BLBaseGUID(0, suspicions.epa);
            FDB = new BLBaseGUID(0, suspicions.fdb);
            FNPA = new BLBaseGUID(0, suspicions.fnpa);
            FNPP = new BLBaseGUID(0, suspicions.fnpp);
            IPP = new BLBaseGUID(0, suspicions.ipp);
            PB = new BLBaseGUID(0, suspicions.pb);
        }

        /// <summary>
        /// Get-only like the rest, so these ids stay as they were read at construction.
        /// </summary>
        public BLBaseGUID APA { get; }
        public BLBaseGUID APP { get; }
        public BLBaseGUID BBP { get; }
        public BLBaseGUID DPP { get; }
        public BLBaseGUID EPA { get; }
        public BLBaseGUID FDB { get; }
        public BLBaseGUID FNPA { get; }
        public BLBaseGUID FNPP { get; }
        public BLBaseGUID IPP { get; }
        public BLBaseGUID PB { get; }
    }
}
