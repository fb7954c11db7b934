/*
 * Sets a player's deposit limits through separate arrays to update and to delete.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TSetPlayerDepositLimitsArgs: TBaseTransportObject {

  public TGuid playerGuid;

  public TDepositLimits[] toDelete;

  public TDepositLimits[] toUpdate;

}
}
