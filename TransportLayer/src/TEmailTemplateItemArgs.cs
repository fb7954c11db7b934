/*
 * Request arguments that add one email template type to the id list inherited from
 * TEntityItemArgs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEmailTemplateItemArgs : TEntityItemArgs
  {
    public TGuid templateType;
  }
}
