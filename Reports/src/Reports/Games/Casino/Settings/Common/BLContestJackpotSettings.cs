/*
 * Turns a TContestJackpotSettings transport into read-only contest jackpot settings: three money
 * amounts, a leaderboard schedule period and a leaderboard settings id. The schedule period comes
 * from a converter built with the leaderboard period ids held in the server's cached session
 * constants, so the session cache for that server must be available.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
	internal class BLContestJackpotSettings : BLAbstractJackpotSettings
	{
		public BLContestJackpotSettings(TContestJackpotSettings transport, IServer server)
		{
			// Fee is converted with the flag set to true, while MaxFee and PotPart pass false.
			this.Fee = ServiceManager.Reports.Common.TLConverter.GetMoney(transport.fee, true);
			this.MaxFee = ServiceManager.Reports.Common.TLConverter.GetMoney(transport.maxFee, false);
			this.PotPart = ServiceManager.Reports.Common.TLConverter.GetMoney(transport.potPart, false);

			var constants = SessionDataCache.Instance[server].Constants;
			var converter = new ContestSchedulePeriodEnumConverter(constants.LeaderboardSchedulePeriodIds);
			LeaderboardScheduleType = converter.CreateEnum(TLConverterBase.GetBaseGUID(transport.contestScheduleType));

			LeaderboardSettingsId = new BLBaseGUID(transport.contestSettingsId);
		}
		public Money Fee { get; }
		public Money MaxFee { get; }
		public Money PotPart { get; }
		public ContestSchedulePeriod LeaderboardScheduleType { get; }
		public BLBaseGUID LeaderboardSettingsId { get; }

		public override TAbstractJackpotSettings CreateTransport()
		{
		    return new TContestJackpotSettings();
		}
	}
}
