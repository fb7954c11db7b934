using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common
{
    /// <summary>
    /// A page of the table-group editor: filled from the edited setting (or with the defaults of a
    /// new one), switched to edit or view mode, and written back to the setting on save.
    /// </summary>
    internal abstract class BasePokerTableGroupViewModel : BaseValidateViewModel
    {
        public virtual void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
        }

        public virtual void SetDefault()
        {
        }

        public virtual void SetEditMode()
        {
        }

        /// <summary>
        /// The page only shows the setting.
        /// </summary>
        public virtual void SetViewMode()
        {
            IsReadOnly = true;
        }

        public virtual void Save(PokerTableGroupSetting pokerTableGroupSetting)
        {
        }
    }
}
