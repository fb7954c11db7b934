/*
 * Declares TClanMembersListFilter, a TBaseFilter subtype that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TClanMembersListFilter : TBaseFilter
  {
  }
}
