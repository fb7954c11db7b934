namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the e-mail template types that the client picks templates for.
  /// </summary>
  public class TEmailTemplateTypes : TBaseTransportObject
  {
    public int agentDepositApproved;
    public int agentDepositFailed;
    public int massPlayer;
    public int massWebmaster;
    public int playerDepositApproved;
    public int playerDepositFailed;
  }
}
