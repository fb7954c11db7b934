/*
 * String-keyed form of the games multi-select view model that adds nothing of its own.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View
{
    class GamesMultiSelectViewModel : BaseGamesMultiSelectViewModel<string>
    {
    }
}
