/*
 * Builds a player mailing list report: a filter whose criteria are copied into a transport filter,
 * a record type that turns each returned row into display properties, and actions that act on the
 * listed players. GetTransport creates a TMailingListFilter, and InitFilter fills it field by
 * field before handing it to the base filter. Each selection action builds a map from row GUID to
 * the new checked state and passes it, with the current list, to
 * ChangeMailingListStateActionLogic. The group actions hand the chosen players to include or
 * exclude logic. PlayersMailingListActionLogic sends the filter's transport in an asynchronous
 * SEND_MAIL call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
    /// <summary>
    /// Holds the mailing list search criteria; most properties wrap private fields declared at the
    /// end of the class, where selector attributes sit on the fields rather than on the properties.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.18")]
    class BLMailingListFilter : BLMailingBaseFilter
    {
        /// <summary>
        /// Converted in InitFilter by SetUploadFilterData into a new TPlayerLogin; the backing
        /// field carries the PlayerLogin query filter selector.
        /// </summary>
        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.STRING_CHARACTERS_AND_MASS_NUMBERS_INPUT)]
        [UploadFilterDataTextAttribute("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return this.playerLogin; }
            set { this.playerLogin = value; }
        }

        [FilterCategory]
        [DisplayText("User status")]
        public ListSelector StatusesSelector
        {
            get { return this.statusesSelector; }
            set { this.statusesSelector = value; }
        }

        /// <summary>
        /// The edit mask allows negative numbers; the range goes to the transport through
        /// PrepareLongRange unchanged in meaning.
        /// </summary>
        [FilterCategory]
        [DisplayText("Not logged in for")]
        [EditMaskString(EditMaskKeys.STRING_NUMERIC_INPUT_NEGATIVE)]
        public BLLongRange NotLoggedInFor
        {
            get { return this.notLoggedInFor; }
            set { this.notLoggedInFor = value; }
        }

        [FilterCategory]
        [DisplayText("Have opened account")]
        public BLDateRange HaveOpenedAccount
        {
            get { return this.haveOpenedAccount; }
            set { this.haveOpenedAccount = value; }
        }

        [FilterCategory]
        [DisplayText("Email")]
        [EditMaskString(EditMaskKeys.STRING_EMAIL_INPUT)]
        [UploadFilterDataTextAttribute("emails")]
        public UploadFilterData<string> Email
        {
            get { return this.email; }
            set { this.email = value; }
        }

        /// <summary>
        /// DepositsSum and DepositsCount both carry the DEPOSITS feature key, like the matching
        /// columns of the record type.
        /// </summary>
        [FilterCategory]
        [DisplayText("Total deposit amount")]
        [EditMaskString(EditMaskKeys.STRING_MONEY_INPUT)]
        [Feature(FeatureKeys.DEPOSITS)]
        public BLDecimalRange DepositsSum
        {
            get { return this.depositsSum; }
            set { this.depositsSum = value; }
        }

        [FilterCategory]
        [DisplayText("Number of deposits")]
        [EditMaskString(EditMaskKeys.STRING_NUMERIC_INPUT_NEGATIVE)]
        [Feature(FeatureKeys.DEPOSITS)]
        public BLIntRangeFilter DepositsCount
        {
            get { return this.depositsCount; }
            set { this.depositsCount = value; }
        }

        [FilterCategory]
        [DisplayText("Balance")]
        [EditMaskString(EditMaskKeys.STRING_MONEY_INPUT)]
        public BLDecimalRange Balance
        {
            get { return this.balance; }
            set { this.balance = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter NetworkNames
        {
            get { return this.networkNames; }
            set { this.networkNames = value; }
        }

        [FilterCategory]
        [DisplayText("Level")]
        [Feature(FeatureKeys.PLAYER_CP_LEVEL)]
        public LevelsFilter Levels
        {
            get { return this.levels; }
            set { this.levels = value; }
        }

        [FilterCategory]
        [DisplayText("Sex")]
        [Feature(FeatureKeys.SEX)]
        public ListSelector Sex
        {
            get { return this.sex; }
            set { this.sex = value; }
        }

        [FilterCategory]
        [DisplayText("Registration promo code")]
        [Feature(FeatureKeys.PROMOTIONAL_CODES)]
        [EditMaskString(EditMaskKeys.STRING_CHARACTERS_AND_MASS_NUMBERS_INPUT)]
        public string RegistrationPromoCode
        {
            get { return this.registrationPromoCode; }
            set { this.registrationPromoCode = value; }
        }

        [FilterCategory]
        [DisplayText("Player groups")]
        public PlayerGroupsSelector PlayerGroups
        {
            get { return this.playerGroups; }
            set { this.playerGroups = value; }
        }

        /// <summary>
        /// PlayerAttributes and FavoriteGame have no backing field; InitFilter reads States from
        /// both, so both must be non-null by then or it throws NullReferenceException.
        /// </summary>
        [FilterCategory]
        [DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

        [FilterCategory]
        [DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGame { get; set; }

        protected BLMailingListFilter(IServer server) : base(server) { }

        /// <summary>
        /// Deserialization constructor; it only forwards to the base, so restoring the fields is
        /// left to the base implementation.
        /// </summary>
        protected BLMailingListFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLMailingListFilter() { }

        /// <summary>
        /// Expects a TMailingListFilter; any other type makes the cast throw InvalidCastException.
        /// Fills every transport field from this filter, then calls the base last and returns its
        /// result.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            TMailingListFilter transportFilter = (TMailingListFilter)baseFilter;

            transportFilter.balance = TLConverter.PrepareDecimalRange(this.balance);
            transportFilter.depositsCount = TLConverter.PrepareInRangeFilter(this.depositsCount);
            transportFilter.depositsSum = TLConverter.PrepareDecimalRange(this.depositsSum);
            transportFilter.haveOpenedAccount = TLConverter.PrepareDateRange(this.haveOpenedAccount, false);
            transportFilter.notLoggedInFor = TLConverter.PrepareLongRange(this.notLoggedInFor);
            // templateId is not declared in this class; it is inherited and becomes the letter
            // template GUID.
            transportFilter.letterTemplate = TLConverter.PrepareGuid(this.templateId);
            transportFilter.userStatus = TLConverter.PrepareGUIDArray(this.statusesSelector, false, false);
            transportFilter.levelGuids = TLConverter.PrepareGUIDArray(this.levels);
            transportFilter.playerSexGuids = TLConverter.PrepareGUIDArray(this.sex, false, false);
            transportFilter.registrationPromoCode = TLConverter.PrepareString(this.registrationPromoCode);
            transportFilter.networkNames = TLConverter.PrepareNetworkNamesArray(this.networkNames);
            transportFilter.playerGroupGuids = TLConverter.PrepareGUIDArray(this.playerGroups);
            // playerGroups is dereferenced directly, so it must be non-null; the permanent include
            // and exclude settings travel next to the group GUIDs.
            transportFilter.permanentlyIncludedInGroups = this.playerGroups.PermanentlyIncludedInGroups;
            transportFilter.permanentlyExcludedFromGroups = this.playerGroups.PermanentlyExcludedFromGroups;
            
            // A fresh login object is created each call and then filled from the uploaded or typed
            // logins.
            transportFilter.login = new TPlayerLogin();
            SetUploadFilterData(PlayerLogin, transportFilter.login);
            
            transportFilter.email = new TPlayerEmail();
            SetUploadFilterData(Email, transportFilter.email);
                
            // Attribute and favorite game states are merged by one converter call into the single
            // attributes value.
            transportFilter.attributes = new PlayerAttributesFilterConverter(this.Server).ConvertToTransport(PlayerAttributes.States, FavoriteGame.States);
            return base.InitFilter(baseFilter);
        }
        
        /// <summary>
        /// InitFilter fills the new object in place; its return value is dropped and the same
        /// object is returned.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TMailingListFilter();

            InitFilter(transport);

            return transport;
        }

        /// <summary>
        /// The linked template type is the MassPlayer email template type from the session cache
        /// for this filter's server.
        /// </summary>
        public override BLBaseGUID GetLinkedMailingListType()
        {
            return SessionDataCache.Instance[Server].Constants.EmailTemplateTypes.MassPlayer;
        }

        /// <summary>
        /// Property names in display order; Balance and DepositsSum are not in this list.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(this.PlayerLogin),
                nameof(this.NetworkNames),
                nameof(this.Email),
                nameof(this.Sex),
                nameof(this.DepositsCount),
                nameof(this.PlayerGroups),
                nameof(this.Levels),
                nameof(this.StatusesSelector),
                nameof(this.PlayerAttributes),
                nameof(this.FavoriteGame),
                nameof(this.RegistrationPromoCode),
                nameof(this.NotLoggedInFor),
                nameof(this.HaveOpenedAccount)
            };
        }

        BLDecimalRange balance;
        BLIntRangeFilter depositsCount;
        BLDecimalRange depositsSum;
        BLDateRange haveOpenedAccount;
        BLLongRange notLoggedInFor;
        [DictionarySelector("SYNTH_MAILING_PLAYER_STATUS", true)]
        ListSelector statusesSelector;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.Email)]
        UploadFilterData<string> email;
        LevelsFilter levels;
        [DictionarySelector("DYID_PLAYER_SEXTYPE", false)]
        ListSelector sex;
        string registrationPromoCode;
        FaceFilter networkNames;
        PlayerGroupsSelector playerGroups;
    }

    /// <summary>
    /// One row of the report; the constructor converts a TMailingListRecord once and every
    /// displayed value is then read-only.
    /// </summary>
    [ClassVersion("1.15")]
    class BLMailingListRecord : BLSelectableBase, IPlayerSummaryInfo
    {
        protected BLMailingListRecord(TMailingListRecord record, IServer server)
            : base(record, server)
        {
            // Balance and DepositsTotal both go through GetMoney with the same false flag.
            this.Balance = TLConverter.GetMoney(record.balance, false);
            this.Deposits = record.deposits;
            this.DepositsTotal = TLConverter.GetMoney(record.depositsTotal, false);
            this.NotLoggedInDays = record.notLoggedInDays;
            // Player is converted before PlayerEmail and Sex, because both read values from it.
            this.Player = TLConverter.GetPlayer(record.player, server);
            
            // With the EMAIL_NOTIFICATION feature the confirmation state comes from
            // Player.EmailConfirmed; without it null is passed, so the email carries no
            // confirmation state.
            this.PlayerEmail = FeatureManager.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server, null)
                ? new EmailWithConfirmation(this.Player.Email, this.Player.EmailConfirmed)
                : new EmailWithConfirmation(this.Player.Email, null);

            this.RegistrationDate = TLConverterBase.GetDateTime(record.registrationDate);
            this.Selection = record.selection;
            // The sex value is looked up in the DYID_PLAYER_SEXTYPE dictionary by the player's sex
            // GUID.
            this.Sex = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_PLAYER_SEXTYPE", server, this.Player.Sex); 

            // Group info is built from the simple, permanent-include and permanent-exclude lists,
            // but only its GroupIds are kept.
            var groupsInfo = new BLPlayerGroupsInfo(
                record.simplyIncludedInGroups,
                record.permanentlyIncludedInGroups,
                record.permanentlyExcludedFromGroups,
                server);

            this.GroupIds = groupsInfo.GroupIds;
            
            // If the record has no attribute list, PlayerAttributes stays null rather than
            // becoming an empty list.
            this.PlayerAttributes = record.playerAttributes
                ?.Select(attribute => new PlayerAttribute(attribute, server))
                .ToList();
        }
        
        [CommonCategory]
        [DisplayText("Registration date")]
        public DateTime RegistrationDate { get; }

        [CommonCategory]
        [DisplayText("Player email")]
        public EmailWithConfirmation PlayerEmail { get; }

        /// <summary>
        /// A new PlayerExplorerLink is created on every read of Login.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink Login
        {
            get { return new PlayerExplorerLink(this.Player); }
        }

        [CommonCategory]
        [DisplayText("Player attributes")]
        public IReadOnlyList<PlayerAttribute> PlayerAttributes { get; }

        [CommonCategory]
        [DisplayText("Full name")]
        public string PlayerFullName
        {
            get { return this.Player.FullName; }
        }

        [CommonCategory]
        [DisplayText("Not logged in days")]
        public long NotLoggedInDays { get; }

        [CommonCategory]
        [DisplayText("Total deposit amount")]
        [EditMaskString(EditMaskKeys.STRING_MONEY_INPUT)]
        [Feature(FeatureKeys.DEPOSITS)]
        public Money DepositsTotal { get; }

        [CommonCategory]
        [DisplayText("Number of deposits")]
        [Feature(FeatureKeys.DEPOSITS)]
        public long Deposits { get; }

        [CommonCategory]
        [DisplayText("Preferred balance")]
        [EditMaskString(EditMaskKeys.STRING_MONEY_INPUT)]
        public Money Balance { get; }

        /// <summary>
        /// Returns an empty string when Player is null, otherwise the player's network.
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        public string Network => this.Player == null ? string.Empty : this.Player.Network;

        [CommonCategory]
        [DisplayText("Sex")]
        [Feature(FeatureKeys.SEX)]
        public TypesSelector Sex { get; }

        /// <summary>
        /// Player and GroupIds have no display attributes, so they carry data for code outside the
        /// grid.
        /// </summary>
        public BLPlayer Player { get; }
        public IReadOnlyList<BLBaseGUID> GroupIds { get; }

        /// <summary>
        /// The row caption is the player's full name.
        /// </summary>
        public override string GetCaption()
        {
            return this.PlayerFullName;
        }

        /// <summary>
        /// Column order; DepositsTotal is not in this list.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(this.Selection),
                nameof(this.Login),
                nameof(this.PlayerAttributes),
                nameof(this.Network),
                nameof(this.PlayerEmail),
                nameof(this.RegistrationDate),
                nameof(this.PlayerFullName),
                nameof(this.Sex),
                nameof(this.Balance),
                nameof(this.NotLoggedInDays),
                nameof(this.Deposits)
            };
        }

        protected BLMailingListRecord() { }
    }
    
    class CheckAllSelectionAction : SelectionActionAll
    {
        public CheckAllSelectionAction()
            : base(KindAll.CheckAll)
        {
        }

        public override string GetCaption()
        {
            return "Check all";
        }
    }

    /// <summary>
    /// Marks every row of the current list as checked, not only the selected ones.
    /// </summary>
    class CheckPageSelectionAction : SelectionAction
    {
        public CheckPageSelectionAction()
            : base(Kind.CheckPage)
        {
        }

        public override string GetCaption()
        {
            return "Check page";
        }
    }
    
    /// <summary>
    /// Marks only the rows the user has selected as checked.
    /// </summary>
    class CheckSelectionAction : SelectionAction
    {
        public CheckSelectionAction()
            : base(Kind.Check)
        {
        }

        public override string GetCaption()
        {
            return "Check selection";
        }
    }
    
    /// <summary>
    /// Needs the named Server Explorer permission and passes the chosen players to the exclude
    /// logic.
    /// </summary>
    class ExcludeFromPlayerGroupsForMailingListAction : BaseIncludeExcludePlayerGroupsForMailingListAction
    {
        public override string GetCaption()
        {
            return "Exclude from player groups";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("Exclude from player groups (Server Explorer)");
        }

        /// <summary>
        /// Builds the exclude logic for the given players and server and runs it at once with Call.
        /// </summary>
        protected override void Execute(IReadOnlyList<IPlayerSummaryInfo> players, IServer server)
        {
            var actionLogic = new ExcludeFromPlayerGroupsActionLogic(players, server);
            actionLogic.Call();
        }
    }
    
    /// <summary>
    /// Mirror of the exclude action: its own permission name and the include logic.
    /// </summary>
    class IncludeToPlayerGroupsForMailingListAction : BaseIncludeExcludePlayerGroupsForMailingListAction
    {
        public override string GetCaption()
        {
            return "Include to player groups";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("Include to player groups (Server Explorer)");
        }

        protected override void Execute(IReadOnlyList<IPlayerSummaryInfo> players, IServer server)
        {
            var actionLogic = new IncludeToPlayerGroupsActionLogic(players, server);
            actionLogic.Call();
        }
    }

    /// <summary>
    /// Flips the checked state of each selected row.
    /// </summary>
    class InvertSelectionAction : SelectionAction
    {
        public InvertSelectionAction()
            : base(Kind.Invert)
        {
        }

        public override string GetCaption()
        {
            return "Invert selection";
        }
    }

    /// <summary>
    /// Passes the Player user type from the session cache to the base mailing list logic.
    /// </summary>
    class PlayersMailingListActionLogic : BaseUserMailingListActionLogic
    {
        public PlayersMailingListActionLogic(BLMailingListFilter filter, IServer server)
            : base(filter, SessionDataCache.Instance[server].Constants.UserTypes.Player, server)
        {
        }

        protected override void Send()
        {
            // The call does not block; SendCompleted runs when it finishes, and the argument array
            // holds one transport built from the filter.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SEND_MAIL, this.server, new object[] { this.filter.CreateTransport() }, this.SendCompleted);
        }
    }

    /// <summary>
    /// Shared logic for the check, uncheck and invert actions; Kind decides which rows are used and
    /// which value each gets.
    /// </summary>
    abstract class SelectionAction : MultiSelectionReportAction
    {
        /// <summary>
        /// Uncheck and UncheckPage are handled in Execute, though no subclass here uses them.
        /// </summary>
        protected enum Kind
        {
            Check,
            Uncheck,
            Invert,
            CheckPage,
            UncheckPage
        }

        readonly Kind kind;

        protected SelectionAction(Kind kind)
        {
            this.kind = kind;
        }

        protected override string Permission
        {
            get { return "SM_APPLICATION_START"; }
        }

        /// <summary>
        /// Enabled only when at least one row is selected, even for the page kinds that act on the
        /// whole list.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return selectedObjects.Count > 0;
        }

        protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
        {
            // Throws InvalidCastException if the current node is not a BLReportNode or its list is
            // not a BLMailingListBase.
            var list = (BLMailingListBase)((BLReportNode)controller.CurrentNode).List;

            IReadOnlyList<BLBase> objects;

            // Check, Uncheck and Invert act on the selected rows; the page kinds copy the whole
            // current list.
            if (this.kind == Kind.Check || this.kind == Kind.Uncheck || this.kind == Kind.Invert)
            {
                objects = selectedObjects;
            }
            else
            {
                objects = new List<BLBase>(list);
            }

            // Maps each row GUID to its new checked state; the whole map is sent in one call at
            // the end.
            var dictionaryGuidSelector = new Dictionary<BLBaseGUID, bool>();

            // Every object must be a BLSelectableBase, or the foreach cast throws
            // InvalidCastException.
            foreach (BLSelectableBase blObject in objects)
            {
                var guid = new BLBaseGUID(blObject.Guid);

                switch (this.kind)
                {
                    case Kind.Check:
                    case Kind.CheckPage:
                        // Dictionary.Add throws ArgumentException if two rows share a GUID, so the
                        // GUIDs in objects must be unique.
                        dictionaryGuidSelector.Add(guid, true);
                        break;
                    case Kind.Uncheck:
                    case Kind.UncheckPage:
                        dictionaryGuidSelector.Add(guid, false);
                        break;
                    case Kind.Invert:
                        // Invert uses the row's current state; a row with Selection true is sent
                        // false, and one with false is sent true.
                        dictionaryGuidSelector.Add(guid, !blObject.Selection);
                        break;
                }
            }

            // The server is taken from the first selected object even for page kinds, so one
            // selected object is needed.
            var server = controller.FirstSelectedObject.Server;

            // Sends the list, the current report context and the full GUID map to the state change
            // logic in one call.
            new ChangeMailingListStateActionLogic(list, controller.CurrentReportContext, server).Call(dictionaryGuidSelector);
        }
    }
}
