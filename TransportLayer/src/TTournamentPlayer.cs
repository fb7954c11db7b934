/*
 * Identifiable record of a player's tournament entry, close to TPokerTournamentPlayerHistory but
 * flattened: it holds tournamentId, caption and status directly instead of a nested history, and
 * adds starting and finishing stacks, text details, a registrator, playerFace and an lrProtection
 * flag. It has no bountyJpFee, and it holds the user as TUser where the history record holds a
 * TGamer player.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournamentPlayer : TIdentifiableTransportObject
	{
		public TPocketMoney additionalBuyIn;
		public string addon;
		public TBanInfo banInfo;
		public TPocketMoney bountyJpWinAmount;
		public int bountyJpWinCount;
		public string buyIn;
		public TCaptcha captcha;
		public TGuid[] clients;
		public TPocketMoney closingBalance;
		public TMoney compPoints;
		public TPocketMoney contribution;
		public string[] contributionDetails;
		public TTextSource[] details;
		/// <summary>
		/// Named entry here, where the player history record uses entryNumber.
		/// </summary>
		public int entry;
		public TChips finishingStack;
		public TPocketMoney initialBalance;
		public string[] ipAddresses;
		public TPocketMoney knockoutBounty;
		public int knockoutCount;
		public TPocketMoney knockoutFee;
		public string[] loginDeviceIds;
		public bool lrProtection;
		public TGuid[] operatingSystems;
		public TIntRange place;
		public string playerFace;
		public TPocketMoney prize;
		public string prizeType;
		public TPocketMoney rebuy;
		public int rebuyCount;
		public string[] rebuyDetails;
		public TGamer registrator;
		public TChips startingStack;
		public TGuid status;
		public TGuid[] thirdPartySoft;
		public TPocketMoney totalFees;
		public string[] totalFeesDetails;
		public TPocketMoney totalPrizeFee;
		public string tournamentCaption;
		public TGuid tournamentId;
		public TGuid tournamentStatus;
		public TUser user;
		public bool wasBanned;

		public TTournamentPlayer()
		{
		}
	}
}
