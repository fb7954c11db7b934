using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Gives the currency and pocket codes of an amount, written beside the bare number on export.
    /// </summary>
    public interface IMoneyExportFormatter
    {
        string FormatCurrencyCode(IMoney money);

        string FormatPocketCode(IMoney money);
    }
}
