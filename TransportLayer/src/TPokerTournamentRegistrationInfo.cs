/*
 * Registration options for a tournament: flags for balance, tournament money and ticket
 * registration, the buy-in amounts, per-face comp point buy-ins, faces allowed comp points,
 * starting stack and caption.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentRegistrationInfo : TBaseTransportObject
	{
		public TMoney balanceBuyIn;
		public bool canUseBalanceRegistration;
		public bool canUseTournamentMoneyRegistration;
		public bool canUseTournamentTicketRegistration;
		public TPokerTournamentCompPointsBuyIn[] compPointsBuyIns;
		public string[] facesWhichCanUseCompPointsRegistration;
		public TDecimal startingStack;
		public string tournamentCaption;
		public TMoney tournamentMoneyBuyIn;

		public TPokerTournamentRegistrationInfo()
		{
		}
	}
}
