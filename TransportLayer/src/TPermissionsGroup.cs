/*
 * A named permission group with its permission values, a change date and changer, and default and
 * system flags. TPermissionsGroupName carries only a group's id and name.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "PermissionsGroup")]
  public class TPermissionsGroup : TIdentifiableTransportObject
  {
    [TField(name = "changeDate", type = FieldType.Xsi)]
    public DateTime? changeDate;

    [TOptionalField]
    [TField(name = "changerLogin", type = FieldType.Xsi)]
    public string changerLogin;

    [TField(name = "defaultGroup", type = FieldType.Xsi)]
    public bool defaultGroup;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;

    [TField(name = "system", type = FieldType.Xsi)]
    public bool system;

    /// <summary>
    /// An optional plain long, so an unset count reads 0 and cannot be told apart from a real 0.
    /// </summary>
    [TOptionalField]
    [TField(name = "usersNumber", type = FieldType.Xsi)]
    public long usersNumber;

    [TField(name = "values", type = FieldType.Xsi)]
    public TPermissionValue[] values;
  }
}
