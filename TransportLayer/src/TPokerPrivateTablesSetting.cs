/*
 * Settings for private poker tables. Game types, seats, stakes, ante chips and wallet types are
 * arrays, and seats, stakes, wallet types, limits and action timeouts each have a plain bool
 * visibility flag. Optional switches are bool? and timeouts are long?, so they may be null. The
 * rake structure and the rule each appear as both a TGuid and a name string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerPrivateTablesSetting : TBaseTransportObject
    {
        public bool actionTimeoutsVisible;
        public TChips[] ante;
        public bool? disconnectionProtection;
        public TGuid[] gameTypes;
        public long? hyperTurboActionTimeout;
        public string limits;
        public bool limitsVisible;
        public bool? passwordProtection;
        public TGuid rakeStructureGuid;
        public string rakeStructureName;
        public long? regularActionTimeout;
        public int[] seats;
        public bool seatsVisible;
        public TStakes[] stakes;
        public bool stakesVisible;
        public long? turboActionTimeout;
        public string uacRule;
        public TGuid uacRuleGuid;
        public TGuid[] walletTypes;
        public bool walletTypesVisible;
    }
}
