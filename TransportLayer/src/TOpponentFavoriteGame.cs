/*
 * Names one game by both a TGuid and a string name. Its buy-in is TMoney, and its attributes are
 * plain strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentFavoriteGame : TIdentifiableTransportObject
    {
        public string[] attributes;
        public TMoney buyIn;
        public TGuid gameId;
        public string name;
    }
}
