namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The server's rules for the values an admin types, one an edit mask key.
  /// </summary>
  public class TExpressionsValidityCheck : TBaseTransportObject
  {
    public TExpressionValidityRule[] rules;
  }

  public class TExpressionValidityRule : TBaseTransportObject
  {
    public string key;
    public string regExpMask;
    public int length;
  }
}
