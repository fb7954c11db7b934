/*
 * Wizard data for a slot machine: name, game, coin value, room id and room name, and the id of the
 * game parameters used.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSlotMachineWizard : TAbstractGameParametersWizard
  {
    public TMoney coinValue;
    public string gameName;
    public string name;
    public TGuid roomGuid;
    public string roomName;
    public TGuid usedGameParameters;
  }
}
