/*
 * Links a user to one contest, with copied contest id, name, type, status and schedule type, plus
 * the user's points, place, registration date, prizes, details and creator.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestParticipant : TIdentifiableTransportObject
  {
    public TGuid contestId;
    public string contestName;
    public TGuid contestScheduleType;
    public TGuid contestSettingId;
    public TGuid contestStatus;
    public TGuid contestType;
    public TInitiator creator;
    public TTextSource[] details;
    public TBaseTransportObject[] finalPrize;
    public System.DateTime? finishDate;
    public TBaseTransportObject[] instantPrize;
    public int place;
    public bool placeFixed;
    public TDecimal points;
    public System.DateTime? registrationDate;
    public System.DateTime? startDate;
    /// <summary>
    /// The participant's own status, separate from contestStatus above.
    /// </summary>
    public TGuid status;
    public TUser user;
  }
}
