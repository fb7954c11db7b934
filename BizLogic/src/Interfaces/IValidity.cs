using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.BizLogic.Interfaces
{
    /// <summary>
    /// Object that gives the input rule of each edit mask its fields carry.
    /// </summary>
    public interface IValidity
    {
        ValidityData GetValidityData(EditMaskKeys key);
    }
}
