/*
 * Identifiable stored-file record with no fields of its own, marked IsReadOnlyForAdministrator.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "SessionStoredFile")]
  public class TSessionStoredFile : TIdentifiableTransportObject
  {
  }
}
