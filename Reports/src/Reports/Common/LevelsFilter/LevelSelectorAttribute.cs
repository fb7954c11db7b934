using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter
{
    /// <summary>
    /// Marks a LevelsFilter field; showNoValue adds the choice of players who have no level.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal class LevelSelectorAttribute : Attribute
    {
        public LevelSelectorAttribute(bool showNoValue = false)
        {
            ShowNoValue = showNoValue;
        }

        public bool ShowNoValue { get; }
    }
}
