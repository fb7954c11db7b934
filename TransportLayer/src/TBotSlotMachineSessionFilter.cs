/*
 * Declares TBotSlotMachineSessionFilter, a TBaseFilter subtype that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotSlotMachineSessionFilter : TBaseFilter
  {
  }
}
