/*
 * Converts contest settings between the TContestSettingsWizard transport object and the
 * ContestSetting model, in both directions. Each direction reads the server's cached constants
 * from SessionDataCache and uses their lookup tables to map status, contest type and
 * inactive-period GUIDs to and from enums. Schedule, parameters, bonus settings and the current
 * contest are handed to their own converters. The instance form converts once in its constructor
 * and exposes the result through ContestSetting, while the static CreateTransport builds a fresh
 * transport and then sets the schedule's period count by contest type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport
{
	using System.Collections.Generic;
	using System.Linq;
	using ServiceManager.Reports.Common;
	using BizLogic;
	using ServiceManager.Reports.Common.ServerConstants;
	using TransportLayer;
	using Reports.Contests.Settings.InstantPrizes;
	using Reports.Contests.Settings.View;
	using Reports.Global.Promotions.Common;

	internal class ContestSettingTransportConverter
	{
		/// <summary>
		/// Runs the conversion at once, so ContestSetting is fully built when the constructor
		/// returns.
		/// </summary>
		private ContestSettingTransportConverter(TContestSettingsWizard transport, IServer server)
		{
			ContestSetting = Create(transport, server);
		}

		/// <summary>
		/// Reads the transport fields into a new ContestSetting, and the server chooses which
		/// cached constants resolve the GUID-coded fields.
		/// </summary>
		public ContestSetting Create(TContestSettingsWizard transport, IServer server)
		{
			var serverConstants = SessionDataCache.Instance[server].Constants;

			var status = new ContestSettingStatusEnumConverter(serverConstants.LeaderboardSettingsStatusIds).CreateEnum(transport.status.GetBaseGUID());
			var contestType = new ContestTypeEnumConverter(serverConstants.LeaderboardTypes).CreateEnum(transport.contestType.GetBaseGUID());
			// Stays null unless the transport carries a non-null, non-empty GUID, so a missing
			// period type never reaches the enum converter.
			ShowInactiveContestsPeriodType? showInactiveContestsPeriodType = null;
			BLBaseGUID showInactiveContestsPeriodTypeGuid = transport.showInactiveContestsPeriodType.GetBaseGUID();
			if (showInactiveContestsPeriodTypeGuid != null && showInactiveContestsPeriodTypeGuid.IsEmpty == false)
			{
				showInactiveContestsPeriodType = new ShowInactiveContestsPeriodTypeEnumConverter(serverConstants.ShowInactiveContestsPeriod).CreateEnum(showInactiveContestsPeriodTypeGuid);
			}

			// currentContest is converted only when present, and a null availableOnFace becomes an
			// empty list. InstantPrize is left null only when the instantPrizes flag is false;
			// otherwise it is built from the transport's bonus setting and its per-player, total
			// and close-on-limit values.
			return new ContestSetting(transport.guid.GetBaseGUID(), transport.names.GetLocalizedStrings(), contestType, ContestSettingParametersTransportConverter.GetParameters(transport, server), status,
				transport.hasContests, transport.currentContest?.Create(server))
			{
				Descriptions = transport.descriptions.GetLocalizedStrings(),
				AvailableOnFace = transport.availableOnFace != null ? transport.availableOnFace.ToList() : new List<string>(),
				Schedule = ContestScheduleTransportConverter.Create(transport.schedule, server),
				PaytableTemplateId = transport.paytableTemplateId.GetBaseGUID(),
				AutomaticPrizePayment = transport.automaticPrizePayment,
				PayoutLimit = transport.payoutLimit.GetMoneyNullable(),
				ConvertedTotalPaid = transport.convertedTotalPaid.GetMoneyNullable(),
				PlayersFilterRuleGuid = transport.playersFilterRuleGuid.GetBaseGUID(),
				GamesFilterRuleGuid = transport.gamesFilterRuleGuid.GetBaseGUID(),
				InstantPrize = transport.instantPrizes is false ? null : new InstantPrize(BonusSettingsTransportConverter.GetSetting(transport.instantPrize, server))
				{
					InstantPrizesCountPerPlayerLimit = transport.instantPrizesCountPerPlayerLimit,
					InstantPrizesCountTotalLimit = transport.instantPrizesCountTotalLimit,
					CloseOnInstantPrizesLimitReached = transport.closeOnInstantPrizesLimitReached,
				},
				HiddenContests = transport.hiddenContests,
				ShowInactiveContestsPeriod = transport.showInactiveContestsPeriod,
				ShowInactiveContestsPeriodType = showInactiveContestsPeriodType,
				VisibleOnlyByPlayerFilter = transport.visibleOnlyByPlayerFilter,
				RegistrationRequired = transport.registrationRequired,
				Priority = transport.priority,
				CashDropJackpotAmount = transport.cashDropJackpotAmount.GetMoneyNullable(),
			};
		}

		/// <summary>
		/// Set once by the private constructor and not changed afterwards.
		/// </summary>
		public ContestSetting ContestSetting { get; }

		/// <summary>
		/// Works in the reverse direction, turning enum values back into GUIDs through the same
		/// constant tables that Create reads them with.
		/// </summary>
		public static TContestSettingsWizard CreateTransport(ContestSetting contestSetting, IServer server)
		{
			var serverConstants = SessionDataCache.Instance[server].Constants;
			ContestSettingsStatusIds settingStatusIds = serverConstants.LeaderboardSettingsStatusIds;

			// Left null when the model has no period type; the enum converter is called only when
			// a value exists.
			BLBaseGUID showInactiveContestsPeriodType = null;
			if (contestSetting.ShowInactiveContestsPeriodType.HasValue)
			{
				showInactiveContestsPeriodType = new ShowInactiveContestsPeriodTypeEnumConverter(serverConstants.ShowInactiveContestsPeriod).CreateId(contestSetting.ShowInactiveContestsPeriodType.Value);
			}

			// Kept for the period-count step at the end, which needs the model's schedule type and
			// count after the transport schedule has been built.
			ContestSchedule schedule = contestSetting.Schedule;

			// An empty AvailableOnFace list is sent as null, the inverse of Create turning a null
			// array into an empty list.
			TContestSettingsWizard transport = new TContestSettingsWizard
			{
				guid = contestSetting.Id.PrepareGuid(),
				names = contestSetting.Names.PrepareLocalizedStrings(),
				descriptions = contestSetting.Descriptions.PrepareLocalizedStrings(),
				availableOnFace = contestSetting.AvailableOnFace.Any() ? contestSetting.AvailableOnFace.ToArray() : null,
				contestType = new ContestTypeEnumConverter(serverConstants.LeaderboardTypes).CreateId(contestSetting.ContestType).PrepareGuid(),
				schedule = ContestScheduleTransportConverter.Create(contestSetting.Schedule, server),
				status = new ContestSettingStatusEnumConverter(settingStatusIds).CreateId(contestSetting.Status).PrepareGuid(),
				automaticPrizePayment = contestSetting.AutomaticPrizePayment,
				payoutLimit = contestSetting.PayoutLimit.PrepareMoney(),
				playersFilterRuleGuid = contestSetting.PlayersFilterRuleGuid.PrepareGuid(),
				gamesFilterRuleGuid = contestSetting.GamesFilterRuleGuid.PrepareGuid(),
				hiddenContests = contestSetting.HiddenContests,
				showInactiveContestsPeriod = contestSetting.ShowInactiveContestsPeriod,
				showInactiveContestsPeriodType = showInactiveContestsPeriodType.PrepareGuid(),
				visibleOnlyByPlayerFilter = contestSetting.VisibleOnlyByPlayerFilter,
				paytableTemplateId = contestSetting.PaytableTemplateId.PrepareGuid(),
				parameters = ContestSettingParametersTransportConverter.CreateTransport(contestSetting.ContestSettingParameters, serverConstants),
				registrationRequired = contestSetting.RegistrationRequired,
				priority = contestSetting.Priority,
				cashDropJackpotAmount = contestSetting.CashDropJackpotAmount.PrepareMoney(),
			};

			// The instant-prize fields are written only when the model has a prize; without one
			// they keep the transport's defaults and instantPrizes is not set to true.
			InstantPrize instantPrize = contestSetting.InstantPrize;
			if (instantPrize != null)
			{
				transport.instantPrizes = true;
				transport.instantPrize = instantPrize.BonusSetting.CreateTransport();
				transport.instantPrizesCountPerPlayerLimit = instantPrize.InstantPrizesCountPerPlayerLimit;
				transport.instantPrizesCountTotalLimit = instantPrize.InstantPrizesCountTotalLimit;
				transport.closeOnInstantPrizesLimitReached = instantPrize.CloseOnInstantPrizesLimitReached;
			}

			// This must follow the schedule assignment because it overwrites the period count that
			// the schedule converter produced. Lottery contests send null for a one-time schedule
			// and the model's count otherwise, and every other type sends 1. For example, a
			// lottery with a repeating schedule and PeriodsCount 4 sends 4, while a non-lottery
			// contest with PeriodsCount 4 sends 1.
			if (contestSetting.ContestType == ContestType.Lottery)
			{
				transport.schedule.periodsCount = schedule.Type == ContestSchedulePeriod.OnlyOnce ? (int?)null : schedule.PeriodsCount;
			}
			else
			{
				transport.schedule.periodsCount = 1;
			}

			return transport;
		}
	}
}
