/*
 * Holds the state shared between PromotionActionLogic and PromotionForm: lookup dictionaries and
 * constants, the promotion being edited, and delegates running both ways. The logic sets Save and
 * PromoTypeChanged for the form to call, and reports back through OnSave and the inherited OnLoad.
 * BonusSettings and OnLoad, used by the logic, come from the BonusSettingsBean base.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
	internal class PromotionBean : BonusSettingsBean
	{
		public Action<bool> OnSave;

		/// <summary>
		/// Sends the promotion; true when the request went out, the outcome comes through OnSave.
		/// </summary>
		public Func<bool> Save;

		/// <summary>
		/// Set when Call creates a new promotion or when the edit load returns.
		/// </summary>
		public BLPromotion Promotion
		{
			get;
			set;
		}

		public BLPromotionPriorities PromotionPriorities
		{
			get;
			set;
		}

		public IDictionary<BLBaseGUID, string> PromotionPrioritiesDictionary
		{
			get;
			set;
		}

		public BLPromoTypes PromoTypes
		{
			get;
			set;
		}

		public IDictionary<BLBaseGUID, string> AccumulativePromoTypes
		{
			get;
			set;
		}

		public IDictionary<BLBaseGUID, string> LanguagesDictionary
		{
			get;
			set;
		}

		public BLBaseGUID DefaultLanguage
		{
			get;
			set;
		}
		
		public OperationType OperationType
		{
			get;
			set;
		}
		
		public IDictionary<BLBaseGUID, string> CurrencyCodes
		{
			get;
			set;
		}
		
		public IDictionary<BLBaseGUID, string> PaymentSystems
		{
			get;
			set;
		}
		
		public IReadOnlyDictionary<string, IReadOnlyList<string>> FacesByDomains
		{
			get;
			set;
		}
		
		public IDictionary<BLBaseGUID, string> Sexes
		{
			get;
			set;
		}
		
		public IDictionary<BLBaseGUID, string> TrustedTypes
		{
			get;
			set;
		}

		/// <summary>
		/// Filled only when the GENERAL feature is present and the groups load; otherwise it stays
		/// unset.
		/// </summary>
		public IDictionary<BLBaseGUID, string> PlayerGroups
		{
			get; 
			set;
		}
		
		/// <summary>
		/// Invoked with a newly chosen type; PromotionActionLogic narrows the bonus types offered
		/// for it.
		/// </summary>
		public System.Action<BLBaseGUID> PromoTypeChanged;
		
		public Action OnCancel;
		
		public ICollection<FeatureKeys> AvailableFeatures
		{
			get;
			set;
		}
		
		public CurrenciesBean CurrenciesBean
		{
			get;
			set;
		} 
		
		public FindMultiUsersService FindReferrersService
		{
			get;
			set;
		}
		
		public FindMultiUsersService FindUsersService
		{
			get;
			set;
		}
		
		public BLPromotionDeferredPayment PromotionDeferredPayment
		{
			get;
			set;
		}

		public BLPromotionRecurrence PromotionRecurrenceTypes
		{
			get;
			set;
		}

		public IDictionary<BLBaseGUID, string> PromotionRecurrences
		{
			get;
			set;
		}
		
		public IDictionary<BLBaseGUID, string> DeferredPayments
		{
			get;
			set;
		}
		
		public IDictionary<BLBaseGUID, string> DepositsCountMethods
		{
			get;
			set;
		}
		
		/// <summary>
		/// The type given at construction, not the loaded promotion's type; null when editing by id
		/// alone.
		/// </summary>
		public BLBaseGUID PromotionType
		{
			get;
			set;
		}

		/// <summary>
		/// &amp;&amp; binds tighter than ||, so this is (create and DEPOSITS feature) or (edit and
		/// a type that is null, SingleDeposit or AccumulativeDeposit). Creating without DEPOSITS
		/// gives false, while editing by id alone gives true. AvailableFeatures must be set before
		/// a create check, and PromoTypes before an edit check with a type.
		/// </summary>
		public bool DepositSettingsEnabled
		{
			get
			{
				return OperationType == OperationType.Create && 
				       AvailableFeatures.Contains(FeatureKeys.DEPOSITS) ||
				       
				       OperationType == OperationType.Edit && 
				       (PromotionType == null ||
				        PromotionType.Equals(PromoTypes.SingleDeposit) ||
				        PromotionType.Equals(PromoTypes.AccumulativeDeposit));
			}
		}
	}
}
