/*
 * Medal list filter by name, medal types, a TIntRange of weight, and a nullable status that allows
 * three states.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMedalsListFilter : TBaseFilter
  {
    public string medalName;
    public bool? status;
    public TGuid[] types;
    public TIntRange weight;
  }
}
