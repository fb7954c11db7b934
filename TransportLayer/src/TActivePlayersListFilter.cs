/*
 * Holds the criteria for the active players list report as a TReportFilter subclass, so an
 * instance can sit in TRequestedReportWizard.filter. Only balanceDate lacks TOptionalField; every
 * other criterion is marked optional. TActivePlayersListFilterView carries the same criteria under
 * mostly plural names and adds all-flags.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "ActivePlayersListFilter")]
  public class TActivePlayersListFilter : TReportFilter
  {
    /// <summary>
    /// Required by the attributes yet nullable, so null is still a value the type allows.
    /// </summary>
    [TField(name = "balanceDate", type = FieldType.Xsi)]
    public DateTime? balanceDate;

    /// <summary>
    /// Arrays here start as null on a new instance. Null and an empty array are distinct values,
    /// and nothing in this class chooses between them.
    /// </summary>
    [TOptionalField]
    [TField(name = "birthdayMonth", type = FieldType.Xsi)]
    public TGuid[] birthdayMonth;

    [TOptionalField]
    [TField(name = "city", type = FieldType.Xsi)]
    public string city;

    [TOptionalField]
    [TField(name = "country", type = FieldType.Xsi)]
    public TGuid[] country;

    [TOptionalField]
    [TField(name = "email", type = FieldType.Xsi)]
    public string email;

    [TOptionalField]
    [TField(name = "face", type = FieldType.Xsi)]
    public string[] face;

    [TOptionalField]
    [TField(name = "lastLoginDate", type = FieldType.Xsi)]
    public TDateRange lastLoginDate;

    [TOptionalField]
    [TField(name = "phone", type = FieldType.Xsi)]
    public string phone;

    [TOptionalField]
    [TField(name = "receiveNews", type = FieldType.Xsi)]
    public bool? receiveNews;

    [TOptionalField]
    [TField(name = "registrationDate", type = FieldType.Xsi)]
    public TDateRange registrationDate;

    [TOptionalField]
    [TField(name = "sex", type = FieldType.Xsi)]
    public TGuid[] sex;

    [TOptionalField]
    [TField(name = "state", type = FieldType.Xsi)]
    public string state;

    [TOptionalField]
    [TField(name = "status", type = FieldType.Xsi)]
    public TGuid[] status;

    /// <summary>
    /// Nullable, so null is a third state beside true and false.
    /// </summary>
    [TOptionalField]
    [TField(name = "trusted", type = FieldType.Xsi)]
    public bool? trusted;

    [TOptionalField]
    [TField(name = "vipLevel", type = FieldType.Xsi)]
    public TGuid[] vipLevel;

    /// <summary>
    /// Holds TGuid values, the same type as TIdentifiableValue.guid in
    /// TSessionData.activePlayersListColumnsConfig.
    /// </summary>
    [TOptionalField]
    [TField(name = "visibleColumns", type = FieldType.Xsi)]
    public TGuid[] visibleColumns;

    [TOptionalField]
    [TField(name = "wallets", type = FieldType.Xsi)]
    public TGuid[] wallets;

    [TOptionalField]
    [TField(name = "zipCode", type = FieldType.Xsi)]
    public string zipCode;
  }
}
