/*
 * Identifiable record of one player's entry in a poker tournament: money movements as
 * TPocketMoney, knockout, rebuy and bounty counts, a place range, status, ban and captcha info,
 * and arrays of clients, devices, operating systems and addresses. buyIn, addon and prizeType are
 * strings rather than money values. contribution, rebuy and totalFees each sit next to a string
 * array named for their details.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentPlayerHistory : TIdentifiableTransportObject
	{
		public TPocketMoney additionalBuyIn;
		public string addon;
		public TBanInfo banInfo;
		public TPocketMoney bountyJpFee;
		public TPocketMoney bountyJpWinAmount;
		public int bountyJpWinCount;
		public string buyIn;
		public TCaptcha captcha;
		public TGuid[] clients;
		public TPocketMoney closingBalance;
		public TMoney compPoints;
		public TPocketMoney contribution;
		public string[] contributionDetails;
		public int entryNumber;
		public TPokerTournamentHistory history;
		public TPocketMoney initialBalance;
		public string[] ipAddresses;
		public TPocketMoney knockoutBounty;
		public int knockoutCount;
		public TPocketMoney knockoutFee;
		public string[] loginDeviceIds;
		public TGuid[] operatingSystems;
		public TIntRange place;
		public TGamer player;
		public TPocketMoney prize;
		public string prizeType;
		public TPocketMoney rebuy;
		public int rebuyCount;
		public string[] rebuyDetails;
		public DateTime? registrationDate;
		public TGuid[] thirdPartySoft;
		public TPocketMoney totalFees;
		public string[] totalFeesDetails;
		public TPocketMoney totalPrizeFee;
		public TGuid tournamentPlayerStatus;
		/// <summary>
		/// A single string, unlike the array-typed client, device and address fields.
		/// </summary>
		public string userAgents;
		public bool wasBanned;

		public TPokerTournamentPlayerHistory()
		{
		}
	}
}
