/*
 * Transport fields shared by the mission types: localized names and descriptions, flags, points,
 * an optional per-participant hit limit and an instant prize.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractMission : TBaseTransportObject
  {
    public TLocalizedString[] descriptions;
    public bool hidden;
    public TAbstractBonusSetting instantPrize;
    public int? maxHitsPerParticipant;
    public int missionNumber;
    public TDecimal missionPoints;
    public TGuid missionType;
    public TLocalizedString[] names;
    public bool paused;
  }
}
