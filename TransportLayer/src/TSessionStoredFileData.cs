/*
 * Carries file bytes with a file size and an offset. Both are ints, so each is capped at
 * 2,147,483,647.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "SessionStoredFileData")]
  public class TSessionStoredFileData : TIdentifiableTransportObject
  {
    [TField(name = "data", type = FieldType.Xsi)]
    [IsReadOnlyForAdministrator]
    public byte[] data;

    [TField(name = "fileSize", type = FieldType.Xsi)]
    public int fileSize;

    [TField(name = "offset", type = FieldType.Xsi)]
    public int offset;
  }
}
