/*
 * For one blockType, lists the enabled fields and the default and settable choices, each as a
 * TGuid array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatBlockConfig : TBaseTransportObject
    {
        public TGuid blockType;
        public TGuid[] defaultAllowToChoose;
        public TGuid[] enabledFields;
        public TGuid[] settableAllowToChoose;
    }
}
