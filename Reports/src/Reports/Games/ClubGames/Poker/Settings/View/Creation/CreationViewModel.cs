/*
 * Edits three table counts of a poker table group. SetSettings copies them in, Save copies them
 * back, and ValidateProperty checks them by property name.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Creation
{
    /// <summary>
    /// How the group's tables are created: the tables kept open at least and at most, and the
    /// tables with free seats kept available.
    /// </summary>
    internal class CreationViewModel : BasePokerTableGroupViewModel
    {
        private int minOpenTables;
        private int maxOpenTables;
        private int minAvailableTables;

        public int MinOpenTables
        {
            get => minOpenTables;
            set
            {
                SetPropertyValue(ref minOpenTables, value);
                // The check on the maximum compares it with the minimum, so it runs again when the
                // minimum changes. Example: with maximum 3, setting minimum 5 flags the maximum.
                Validate(nameof(MaxOpenTables));
            }
        }

        public int MaxOpenTables
        {
            get => maxOpenTables;
            set => SetPropertyValue(ref maxOpenTables, value);
        }

        public int MinAvailableTables
        {
            get => minAvailableTables;
            set => SetPropertyValue(ref minAvailableTables, value);
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
            // Goes through the setters, so the minimum's setter also checks the maximum again.
            MinOpenTables = pokerTableGroupSetting.MinOpenTables;
            MaxOpenTables = pokerTableGroupSetting.MaxOpenTables;
            MinAvailableTables = pokerTableGroupSetting.MinAvailableTables;
        }

        public override void Save(PokerTableGroupSetting pokerTableGroupSetting)
        {
            pokerTableGroupSetting.MinOpenTables = MinOpenTables;
            pokerTableGroupSetting.MaxOpenTables = MaxOpenTables;
            pokerTableGroupSetting.MinAvailableTables = MinAvailableTables;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            switch (propertyName)
            {
                // The when guards make a case match only on failure. Both negative checks share
                // one message. A value of 0 passes.
                case nameof(MinOpenTables) when MinOpenTables < 0:
                case nameof(MinAvailableTables) when MinAvailableTables < 0:
                    yield return new ValidationError("The number of tables cannot be negative.");
                    break;
                // An equal minimum and maximum pass: 5 and 5 is fine, 5 and 4 fails. The maximum
                // has no negative check of its own, but with a minimum of 0 or more a negative
                // maximum fails here.
                case nameof(MaxOpenTables) when MaxOpenTables < MinOpenTables:
                    yield return new ValidationError("The maximum of open tables is below the minimum.");
                    break;
            }
        }
    }
}
