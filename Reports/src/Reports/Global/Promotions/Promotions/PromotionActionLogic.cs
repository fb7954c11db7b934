/*
 * Drives the promotion create or edit window: it fills a shared PromotionBean with server
 * constants, dictionaries and feature flags, opens PromotionForm on it, and creates or fetches the
 * promotion. When deposit settings apply, loading is a chain of callbacks (bonus settings, then
 * exchange rates, then player groups), and bean.OnLoad fires only at the end of it; otherwise
 * OnLoad fires as soon as the promotion is available. The bean's Save and PromoTypeChanged
 * delegates point back into this class, so the form triggers saving and bonus-type filtering
 * through the bean. Call must run before those delegates are used, because it fills the bean and
 * creates the bonus-settings logic.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Utils;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
	internal class PromotionActionLogic
	{
		private readonly IServer server;
		private readonly PromotionBean bean;
		/// <summary>
		/// Not readonly because Call creates it, and only when DepositSettingsEnabled holds;
		/// PromoTypeChanged and LoadDataForBonusSettings rely on it existing.
		/// </summary>
		private SingleBonusSettingsActionLogic actionLogic;
		private readonly BLBaseGUID promotionId;
		private readonly PlayerGroupsRepository playerGroupsRepository;

		/// <summary>
		/// Raised when the save request returns, with whether it succeeded, before bean.OnSave.
		/// </summary>
		public Action<bool> OnPromotionSave;

		private readonly BLSessionData sessionData;
		private readonly BLConstants constants;
		private readonly ServerDictionaries serverDictionaries;

		/// <summary>
		/// Create mode: with no id or type, Call starts from an empty BLPromotion.
		/// </summary>
		public PromotionActionLogic(IServer server) : this(null, null, server, OperationType.Create)
		{ }

		/// <summary>
		/// Edit by id alone: the null promotion type makes DepositSettingsEnabled true in edit
		/// mode, so the deposit and bonus-settings data are prepared.
		/// </summary>
		public PromotionActionLogic(BLBaseGUID promotionId, IServer server) : this(promotionId, null, server)
		{ }

		public PromotionActionLogic(BLBaseGUID promotionId, BLBaseGUID promotionType, IServer server) : this(promotionId, promotionType, server, OperationType.Edit)
		{ }

		private PromotionActionLogic(BLBaseGUID promotionId, BLBaseGUID promotionType, IServer server, OperationType operationType)
		{
			this.server = server;
			this.promotionId = promotionId;

			sessionData = SessionDataCache.Instance[server];
			constants = sessionData.Constants;
			serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);

			playerGroupsRepository = new PlayerGroupsRepository(server);

			// Save and PromoTypeChanged are wired here so the form reaches this class only through
			// the bean.
			bean = new PromotionBean()
			{
				OperationType = operationType,
				PromotionType = promotionType,
				Save = Save,
				PromoTypeChanged = PromoTypeChanged
			};
		}

		public void Call(Control owner = null, Action onCancel = null)
		{
			bean.OnCancel = onCancel;

			var featureKeys = new List<FeatureKeys>
			{
				FeatureKeys.PLAYER_CP_LEVEL,
				FeatureKeys.GENERAL,
				FeatureKeys.SEX,
				FeatureKeys.DEPOSITS
			};
			
			// Only keys the server reports as features are kept; DepositSettingsEnabled and
			// LoadPlayerGroups read this list, so it must be filled before either is checked.
			bean.AvailableFeatures = new List<FeatureKeys>();
			
			foreach (var featureKey in featureKeys)
			{
				if (FeatureManager.Instance.HasFeature(new Feature(featureKey), server))
				{
					bean.AvailableFeatures.Add(featureKey);
				}
			}

			BLPromoTypes promoTypes = constants.PromoTypes;
			bean.PromoTypes = promoTypes;
			bean.AccumulativePromoTypes = serverDictionaries.GetDictionary("SYNTH_PROMO_TYPE");
			bean.LanguagesDictionary =
				serverDictionaries.GetDictionary("SYNTH_LANGUAGES");
			bean.DefaultLanguage = sessionData.Options.DefaultLanguageId;

			// Depends on AvailableFeatures, PromoTypes and OperationType, which are all set before
			// this point.
			if (bean.DepositSettingsEnabled)
			{
				BLUserTypes userTypes = constants.UserTypes;
				bean.FindUsersService = new FindMultiUsersService(new[]
				{
					userTypes.Player
				}, server);
				
				var referrerTypes = new[]
				{
					userTypes.Webmaster,
					userTypes.Agent
				};
				bean.FindReferrersService = new FindMultiUsersService(referrerTypes, server);

				actionLogic = new SingleBonusSettingsActionLogic(bean, server);
				// Starts the load chain: once bonus settings load, exchange rates are requested,
				// then player groups, and only then OnLoad.
				actionLogic.AfterLoadData = LoadExchangeRates;

				bean.PromotionPrioritiesDictionary =
					serverDictionaries.GetDictionary("DYID_PROMOTION_PRIORITY");
				bean.PromotionPriorities = constants.PromotionPriorities;
				bean.CurrencyCodes = sessionData.GetCurrencyCodes();
				bean.FacesByDomains = sessionData.FaceConfig.GroupedFacesCollection;
				bean.PaymentSystems = serverDictionaries.GetDictionary("SYNTH_PAYMENT_SYSTEMS");
				bean.Sexes = serverDictionaries.GetDictionary("DYID_PLAYER_SEXTYPE");
				bean.TrustedTypes =
					serverDictionaries.GetDictionary("SYNTH_TRUSTED_NOT_TRUSTED");
				bean.PromotionDeferredPayment = constants.PromotionDeferredPayment;
				bean.PromotionRecurrenceTypes = constants.PromotionRecurrence;
				bean.PromotionRecurrences = serverDictionaries.GetDictionary("DYID_PROMOTION_RECURRENCE");
				bean.DeferredPayments =
					serverDictionaries.GetDictionary("DYID_PROMOTION_DEFERRED_PAYMENT");
				bean.DepositsCountMethods = serverDictionaries.GetDictionary("DYID_PROMOTION_DEPOSIT_COUNT_METHOD");
			}

			// The form is built before loading starts so it already exists when the load callbacks
			// update the bean.
			var form = new PromotionForm(bean);

			switch (bean.OperationType)
			{
				case OperationType.Create:
					bean.Promotion = new BLPromotion();
					
					if (bean.DepositSettingsEnabled)
					{
						LoadDataForBonusSettings();
					}
					else
					{
						// Without deposit settings there is nothing more to load, so the form is
						// told at once that loading succeeded.
						bean.OnLoad?.Invoke(true);
					}
					
					break;
				case OperationType.Edit:
					SimplifiedServiceCall.AsyncCall(
						MethodIdCM.GET_PROMOTION_FOR_EDIT,
						server,
						new object[]
						{
							promotionId
						},
						typeof(BLPromotion),
						LoadingCompleted
					);
					break;
			}

			if (owner != null)
			{
				form.Show(owner);
			}
			else
			{
				form.Show();
			}
		}

		/// <summary>
		/// Builds the eight bonus types every promotion type allows, adds PercentOfDeposit only for
		/// SingleDeposit (nine in that case), then drops those whose features the server lacks
		/// before handing the list to the bonus-settings logic.
		/// </summary>
		private void PromoTypeChanged(BLBaseGUID promotionType)
		{
			BLBonusSettingTypes bonusSettingTypes = constants.BonusSettingTypes;
			var types = new List<BLBaseGUID>
			{
				bonusSettingTypes.FlatAmount,
				bonusSettingTypes.TicketToSettings,
				bonusSettingTypes.TicketToTournament,
				bonusSettingTypes.UpgradeCpLevel,
				bonusSettingTypes.OfflinePrize,
				bonusSettingTypes.IncludeToGroup,
				bonusSettingTypes.ExcludeFromGroup,
				bonusSettingTypes.RandomPrize
			};

			if (promotionType.Equals(bean.PromoTypes.SingleDeposit))
			{
				types.Add(bonusSettingTypes.PercentOfDeposit);
			}

			var builder = new AvailablePromoBonusTypesBuilder(server);

			actionLogic.SetAvailablePromoBonusTypes(builder.FilterPromoBonusTypesByFeatures(types));
		}

		private void LoadDataForBonusSettings()
		{
			actionLogic.Call(bean.Promotion.BonusesSettings);
		}

		/// <summary>
		/// With deposit settings, a loaded promotion first sets the bonus types from its own type
		/// and then loads bonus settings, and OnLoad comes from the end of that chain. In every
		/// other case, a failed load included, OnLoad reports IsLoaded directly.
		/// DepositSettingsEnabled here reads the type given to the constructor, not the loaded one.
		/// </summary>
		private void LoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
			{
				BLPromotion promotion = CollectionUtils.GetFirstElement<BLPromotion>(eventArgs.Objects);
				bean.Promotion = promotion;
				
				if (bean.DepositSettingsEnabled)
				{
					PromoTypeChanged(promotion.PromotionType);
					LoadDataForBonusSettings();
					return;
				}
			}

			bean.OnLoad?.Invoke(eventArgs.IsLoaded);
		}

		/// <summary>
		/// Runs after bonus settings load; isLoaded is not consulted, so exchange rates are
		/// requested either way.
		/// </summary>
		private void LoadExchangeRates(bool isLoaded)
		{
			bean.CurrenciesBean = new CurrenciesBean();
			var actionLogic = new CurrenciesActionLogic(bean.CurrenciesBean, server)
			{
				ExchangeRatesLoaded = ExchangeRatesLoaded
			};
			
			actionLogic.Call();
		}

		private void ExchangeRatesLoaded(bool isLoaded)
		{
			// Moves on to player groups whatever isLoaded says.
			LoadPlayerGroups();
		}

		private async void LoadPlayerGroups()
		{
			// Groups are fetched only when the GENERAL feature is present; otherwise loading ends
			// here.
			if (bean.AvailableFeatures.Contains(FeatureKeys.GENERAL))
			{
				var dictionaryServiceResult = await playerGroupsRepository.GetPlayerGroupNames();
				PlayerGroupsLoadCompleted(dictionaryServiceResult);
			}
			else
			{
				bean.OnLoad?.Invoke(true);
			}
		}

		private void PlayerGroupsLoadCompleted(DictionaryServiceResult<BLPlayerGroupName> result)
		{
			if (result.IsLoaded)
			{
				var groups = result.Objects.ToList();
				// Sorted with the element type's default comparison before being copied into the
				// dictionary.
				groups.Sort();

				bean.PlayerGroups = new Dictionary<BLBaseGUID, string>(groups.Count);
				
				foreach (BLPlayerGroupName value in groups)
				{
					// Dictionary.Add throws if two groups share a Guid.
					bean.PlayerGroups.Add(value.Guid, value.Name);
				}
			}
			
			// Reports success even when groups failed to load; PlayerGroups then keeps whatever
			// value it had.
			bean.OnLoad?.Invoke(true);
		}
		
		private bool Save()
		{
			BLPromotion promotion = bean.Promotion;

			// Bonus settings edited through the bean are copied onto the promotion before it is
			// turned into a transport object.
			promotion.BonusesSettings = bean.BonusSettings;
			
			SimplifiedServiceCall.AsyncCall(
				MethodIdCM.SET_PROMOTION,
				server,
				new object[]
				{
					promotion.CreateTransport()
				},
				typeof(BLPromotionsListItem),
				SavingCompleted
			);
			
			return true;
		}

		/// <summary>
		/// OnPromotionSave, for the caller, is raised before bean.OnSave, for the form; both
		/// receive whether the call succeeded.
		/// </summary>
		private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			OnPromotionSave?.Invoke(eventArgs.IsLoaded);
			bean.OnSave?.Invoke(eventArgs.IsLoaded);
		}
	}
}
