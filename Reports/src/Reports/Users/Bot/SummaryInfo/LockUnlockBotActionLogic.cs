/*
 * Shared lock and unlock logic: CheckState compares the row's status with the server's cached bot
 * status constants, and Call sends SET_BOT_SETTINGS_STATUS for the bot's Guid.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo
{
	internal class LockUnlockBotActionLogic
	{
		public static bool CheckState(BLBotsList bot, bool lockBot)
		{
			ServerConstants.BLBotSettingsStatus status = SessionDataCache.Instance[bot.Server].Constants.BotSettingsStatus;
			// Locking needs the bot Online and unlocking needs it Locked; any other status
			// disables both actions.
			BLBaseGUID expectedStatus = lockBot ? status.Online : status.Locked;
			return bot.Status.Selected.Equals(expectedStatus);
		}
		
		public LockUnlockBotActionLogic(BLBotsList bot, bool lockBot)
		{
			this.bot = bot;
			this.lockBot = lockBot;
		}

		public void Call()
		{
			// The flag is inverted, so locking sends false and unlocking sends true; StartAsync
			// returns without waiting for the reply.
			CasinoServiceMethodCall call = new CasinoServiceMethodCall(MethodIdCM.SET_BOT_SETTINGS_STATUS, new object[] { bot.Guid, !lockBot}, bot.Server);
			call.StartAsync();
		}

		private readonly BLBotsList bot;
		
		private readonly bool lockBot;
	}
}
