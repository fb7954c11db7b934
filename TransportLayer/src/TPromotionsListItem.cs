/*
 * One row of the promotions list: name, type, priority, status, schedule text, creator and last
 * changer with their dates, bonus and limit texts, and a successful usage count. name,
 * creationDate, priority, promotionType, schedule and status are required.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromotionsListItem")]
  public class TPromotionsListItem : TIdentifiableTransportObject
  {
    [TOptionalField]
    [TField(name = "bonuses", type = FieldType.Xsi)]
    public TTextSource[] bonuses;

    [TField(name = "creationDate", type = FieldType.Xsi)]
    public DateTime? creationDate;

    [TOptionalField]
    [TField(name = "creator", type = FieldType.Xsi)]
    public TUser creator;

    [TOptionalField]
    [TField(name = "lastChangeDate", type = FieldType.Xsi)]
    public DateTime? lastChangeDate;

    [TOptionalField]
    [TField(name = "lastChanger", type = FieldType.Xsi)]
    public TUser lastChanger;

    [TOptionalField]
    [TField(name = "limits", type = FieldType.Xsi)]
    public TTextSource[] limits;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;

    [TField(name = "priority", type = FieldType.Xsi)]
    public TGuid priority;

    [TField(name = "promotionType", type = FieldType.Xsi)]
    public TGuid promotionType;

    /// <summary>
    /// A string here, whereas TPromotion holds a structured TPromotionSchedule.
    /// </summary>
    [TField(name = "schedule", type = FieldType.Xsi)]
    public string schedule;

    [TField(name = "status", type = FieldType.Xsi)]
    public TGuid status;

    /// <summary>
    /// An optional plain long, so an unset count reads 0, just like a real 0.
    /// </summary>
    [TOptionalField]
    [TField(name = "successfulUsages", type = FieldType.Xsi)]
    public long successfulUsages;
  }
}
