/*
 * Ties one gamer to one recorded hand. The shared hand data sits in the nested THistoryHand, while
 * this object adds the per-gamer bet, win, net, initial stack and pocket cards.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerHistoryHand : TIdentifiableTransportObject
    {
        public TMoney allInCashout;
        public TMoney bet;
        public THandHistoryCombination[] combinations;
        public TGuid gameSessionId;
        public TGamer gamer;
        public THistoryHand hand;
        public TMoney initialStack;
        public TMoney net;
        public TGuid playerPosition;
        public string pocketCards;
        public TMoney win;
    }
}
