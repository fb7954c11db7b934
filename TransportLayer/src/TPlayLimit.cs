/*
 * A named int limit together with client, game, seat and player group arrays and one game type.
 * defaultLimit flags whether it is a default.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayLimit : TIdentifiableTransportObject
    {
        public TGuid[] client;
        public bool defaultLimit;
        public TGuid[] game;
        public TGuid gameType;
        public int limit;
        public string name;
        public TPlayerGroupName[] playerGroups;
        public int[] seats;
    }
}
