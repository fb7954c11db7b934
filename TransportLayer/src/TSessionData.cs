/*
 * Bundles the reference data and editor configurations a session works with: dictionaries, faces,
 * languages, countries, timezones, currency and wallet formats and types, payment and remote
 * systems, permission trees, rule editor configs, column configs and attribute groups. All fields
 * are required except customFieldSettings and emailTemplateTypesFilterConfig. Several types recur
 * in more than one field, so changing one class can affect several parts of the session data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "SessionData")]
  public class TSessionData : TBaseTransportObject
  {
    [TField(name = "accCoarseningConfig", type = FieldType.Xsi)]
    public TAccCoarseningConfig accCoarseningConfig;

    /// <summary>
    /// Its condition objects use the same TConditionObject type as the player group rule editor
    /// configs, and it adds user type access areas.
    /// </summary>
    [TField(name = "accessRuleEditorConfig", type = FieldType.Xsi)]
    public TUserAccessRuleEditorConfig accessRuleEditorConfig;

    /// <summary>
    /// A list of TIdentifiableValuesGroup, each a named set of guid-value pairs.
    /// topPlayersColumnsConfig and emailTemplateTypesFilterConfig use the same type.
    /// </summary>
    [TField(name = "activePlayersListColumnsConfig", type = FieldType.Xsi)]
    public TIdentifiableValuesGroup[] activePlayersListColumnsConfig;

    /// <summary>
    /// One TPermissionStructureNode tree, whose nodes nest children and list TAccessLevel entries.
    /// playerPermissionStructure holds a second tree of the same type.
    /// </summary>
    [TField(name = "agentPermissionStructure", type = FieldType.Xsi)]
    public TPermissionStructureNode agentPermissionStructure;

    /// <summary>
    /// The agent and player transaction history filters share the type
    /// TTransactionHistoryFilterItems.
    /// </summary>
    [TField(name = "agentTransactionHistoryFilter", type = FieldType.Xsi)]
    public TTransactionHistoryFilterItems agentTransactionHistoryFilter;

    [TField(name = "auditLogOperationTypes", type = FieldType.Xsi)]
    public TAuditLogOperationType[] auditLogOperationTypes;

    [TField(name = "casinoGameWizardConfigs", type = FieldType.Xsi)]
    public TGameParametersWizardConfig[] casinoGameWizardConfigs;

    [TField(name = "constants", type = FieldType.Xsi)]
    public TConstants constants;

    [TField(name = "contestTypes", type = FieldType.Xsi)]
    public TContestType[] contestTypes;

    /// <summary>
    /// Countries come as TCountryDictionaryEntry items, separate from the general dictionaries
    /// list.
    /// </summary>
    [TField(name = "countries", type = FieldType.Xsi)]
    public TCountryDictionaryEntry[] countries;

    [TField(name = "currencyFormats", type = FieldType.Xsi)]
    public TCurrencyFormat[] currencyFormats;

    /// <summary>
    /// Marked TOptionalField, one of only two such fields in this class.
    /// </summary>
    [TOptionalField]
    [TField(name = "customFieldSettings", type = FieldType.Xsi)]
    public TCustomFieldFaceSettings[] customFieldSettings;

    [TField(name = "dictionaries", type = FieldType.Xsi)]
    public TServerDictionaryRecord[] dictionaries;

    [TField(name = "emailTemplateTypes", type = FieldType.Xsi)]
    public TEmailTemplateType[] emailTemplateTypes;

    [TOptionalField]
    [TField(name = "emailTemplateTypesFilterConfig", type = FieldType.Xsi)]
    public TIdentifiableValuesGroup[] emailTemplateTypesFilterConfig;

    [TField(name = "faces", type = FieldType.Xsi)]
    public TFace[] faces;

    [TField(name = "gameConfig", type = FieldType.Xsi)]
    public TGamesConfig gameConfig;

    [TField(name = "historyActionTypes", type = FieldType.Xsi)]
    public THandHistoryActionTypeConfig[] historyActionTypes;

    /// <summary>
    /// The TLanguage list, each entry identifiable and carrying a code and a name.
    /// </summary>
    [TField(name = "languages", type = FieldType.Xsi)]
    public TLanguage[] languages;

    [TField(name = "newsParameters", type = FieldType.Xsi)]
    public TNewsTextParameter[] newsParameters;

    [TField(name = "newsTypesConfig", type = FieldType.Xsi)]
    public TNewsTypesConfig newsTypesConfig;

    [TField(name = "options", type = FieldType.Xsi)]
    public TOptions options;

    [TField(name = "paymentSystems", type = FieldType.Xsi)]
    public TPaymentSystem[] paymentSystems;

    [TField(name = "playerAttributeGroups", type = FieldType.Xsi)]
    public TPlayerAttributeGroup[] playerAttributeGroups;

    /// <summary>
    /// Both player group rule editor configs are TPlayerGroupRuleEditorConfig, one for exclusions
    /// and one for inclusions, each a list of TConditionObject entries.
    /// </summary>
    [TField(name = "playerGroupRuleEditorConfigForExclusions", type = FieldType.Xsi)]
    public TPlayerGroupRuleEditorConfig playerGroupRuleEditorConfigForExclusions;

    [TField(name = "playerGroupRuleEditorConfigForInclusions", type = FieldType.Xsi)]
    public TPlayerGroupRuleEditorConfig playerGroupRuleEditorConfigForInclusions;

    /// <summary>
    /// Four fields in this class use TDictionaryEntryGroup arrays, each group a group id with its
    /// entry ids: player hand attributes, poker table attributes, third-party soft and tournament
    /// attributes.
    /// </summary>
    [TField(name = "playerHandAttributeGroups", type = FieldType.Xsi)]
    public TDictionaryEntryGroup[] playerHandAttributeGroups;

    [TField(name = "playerPermissionStructure", type = FieldType.Xsi)]
    public TPermissionStructureNode playerPermissionStructure;

    [TField(name = "playerTransactionHistoryFilter", type = FieldType.Xsi)]
    public TTransactionHistoryFilterItems playerTransactionHistoryFilter;

    [TField(name = "pokerTableAttributeGroups", type = FieldType.Xsi)]
    public TDictionaryEntryGroup[] pokerTableAttributeGroups;

    [TField(name = "prepaidCardsConfig", type = FieldType.Xsi)]
    public TPrepaidCardsConfig prepaidCardsConfig;

    [TField(name = "quickSeatCategories", type = FieldType.Xsi)]
    public TQuickSeatCategoryConfig[] quickSeatCategories;

    [TField(name = "rateRetrivers", type = FieldType.Xsi)]
    public TCurrencyRateRetriver[] rateRetrivers;

    [TField(name = "remoteSystemActivities", type = FieldType.Xsi)]
    public TRemoteSystemActivity[] remoteSystemActivities;

    [TField(name = "remoteSystems", type = FieldType.Xsi)]
    public TRemoteSystemItem[] remoteSystems;

    [TField(name = "sessionClientTypes", type = FieldType.Xsi)]
    public TSessionClientType[] sessionClientTypes;

    [TField(name = "thirdPartySoft", type = FieldType.Xsi)]
    public TDictionaryEntryGroup[] thirdPartySoft;

    [TField(name = "timezones", type = FieldType.Xsi)]
    public TTimezone[] timezones;

    [TField(name = "topPlayersColumnsConfig", type = FieldType.Xsi)]
    public TIdentifiableValuesGroup[] topPlayersColumnsConfig;

    [TField(name = "tournamentAttributeGroups", type = FieldType.Xsi)]
    public TDictionaryEntryGroup[] tournamentAttributeGroups;

    [TField(name = "walletFormats", type = FieldType.Xsi)]
    public TWalletFormat[] walletFormats;

    [TField(name = "walletTypes", type = FieldType.Xsi)]
    public TWalletType[] walletTypes;

    /// <summary>
    /// Arrays in this class start as null on a new instance and stay null until assigned.
    /// </summary>
    [TField(name = "weightTables", type = FieldType.Xsi)]
    public TWeightTable[] weightTables;
  }
}
