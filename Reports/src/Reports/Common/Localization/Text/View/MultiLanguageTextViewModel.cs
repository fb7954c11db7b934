using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View
{
    /// <summary>
    /// A text in each of the languages offered.
    /// </summary>
    internal abstract class MultiLanguageTextViewModel : ContentViewModel<LocalizedTextViewModel>
    {
    }
}
