/*
 * Mirrors TActivePlayersListFilter as a TReportFilterView, the type TRequestedReport.filter holds,
 * with every field marked TOptionalField. Most list criteria take plural names here, such as
 * birthdayMonths, countries, faces, sexes, statuses and vipLevels. Each of the eight lists has a
 * matching all-flag.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "ActivePlayersListFilterView")]
  public class TActivePlayersListFilterView : TReportFilterView
  {
    /// <summary>
    /// The eight all-flags are plain bools, so a new instance holds false in each. Nothing in this
    /// class keeps a flag consistent with its list.
    /// </summary>
    [TOptionalField]
    [TField(name = "allBirthdayMonths", type = FieldType.Xsi)]
    public bool allBirthdayMonths;

    [TOptionalField]
    [TField(name = "allCountries", type = FieldType.Xsi)]
    public bool allCountries;

    [TOptionalField]
    [TField(name = "allFaces", type = FieldType.Xsi)]
    public bool allFaces;

    [TOptionalField]
    [TField(name = "allSexes", type = FieldType.Xsi)]
    public bool allSexes;

    [TOptionalField]
    [TField(name = "allStatuses", type = FieldType.Xsi)]
    public bool allStatuses;

    [TOptionalField]
    [TField(name = "allVipLevels", type = FieldType.Xsi)]
    public bool allVipLevels;

    [TOptionalField]
    [TField(name = "allVisibleColumns", type = FieldType.Xsi)]
    public bool allVisibleColumns;

    [TOptionalField]
    [TField(name = "allWallets", type = FieldType.Xsi)]
    public bool allWallets;

    /// <summary>
    /// Optional here although the filter's balanceDate is not. Being nullable, it can hold null
    /// when unset.
    /// </summary>
    [TOptionalField]
    [TField(name = "balanceDate", type = FieldType.Xsi)]
    public DateTime? balanceDate;

    [TOptionalField]
    [TField(name = "birthdayMonths", type = FieldType.Xsi)]
    public TGuid[] birthdayMonths;

    [TOptionalField]
    [TField(name = "city", type = FieldType.Xsi)]
    public string city;

    [TOptionalField]
    [TField(name = "countries", type = FieldType.Xsi)]
    public TGuid[] countries;

    [TOptionalField]
    [TField(name = "email", type = FieldType.Xsi)]
    public string email;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TOptionalField]
    [TField(name = "lastLoginDate", type = FieldType.Xsi)]
    public TDateRange lastLoginDate;

    [TOptionalField]
    [TField(name = "phone", type = FieldType.Xsi)]
    public string phone;

    /// <summary>
    /// Nullable bool, as in the filter, so null, true and false are three distinct values.
    /// </summary>
    [TOptionalField]
    [TField(name = "receiveNews", type = FieldType.Xsi)]
    public bool? receiveNews;

    [TOptionalField]
    [TField(name = "registrationDate", type = FieldType.Xsi)]
    public TDateRange registrationDate;

    [TOptionalField]
    [TField(name = "sexes", type = FieldType.Xsi)]
    public TGuid[] sexes;

    [TOptionalField]
    [TField(name = "state", type = FieldType.Xsi)]
    public string state;

    [TOptionalField]
    [TField(name = "statuses", type = FieldType.Xsi)]
    public TGuid[] statuses;

    [TOptionalField]
    [TField(name = "trusted", type = FieldType.Xsi)]
    public bool? trusted;

    /// <summary>
    /// Holds strings, while the filter's vipLevel holds TGuid values, so copying between the two
    /// needs a conversion.
    /// </summary>
    [TOptionalField]
    [TField(name = "vipLevels", type = FieldType.Xsi)]
    public string[] vipLevels;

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
