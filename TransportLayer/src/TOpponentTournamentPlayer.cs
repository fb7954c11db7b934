/*
 * Holds one participant's tournament figures. places is an int array, so it can hold more than one
 * place. Clients, statuses and operating systems are TGuid arrays.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentTournamentPlayer : TIdentifiableTransportObject
    {
        public TGuid[] clients;
        public TMoney contribution;
        public TMoney fee;
        public TOpponentIp[] ips;
        public TMoney net;
        public TGuid[] operatingSystems;
        public int[] places;
        public TPublicPlayerInfo player;
        public TMoney prize;
        public TGuid[] statuses;
    }
}
