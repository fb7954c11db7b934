using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// A combo entry keyed by a server id.
    /// </summary>
    public class GuidItemViewModel : ItemViewModel<BLBaseGUID>
    {
        public GuidItemViewModel(BLBaseGUID key, string value)
            : base(key, value)
        {
        }
    }
}
