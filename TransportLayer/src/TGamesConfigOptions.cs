namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The ids of the options a game of the games config may carry.
  /// </summary>
  public class TGamesConfigOptions : TBaseTransportObject
  {
    public int goldJackpot;
    public int machineLobby;
    public int roomLobby;
  }
}
