using System;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.General
{
    /// <summary>
    /// A tournament's name and description in one language; whether any language has a name is
    /// told to each row by its owner.
    /// </summary>
    internal class LocalizedParametersViewModel : LocalizedTextViewModel
    {
        private string name;
        private string description;
        private bool hasName;

        public LocalizedParametersViewModel(BLLanguage language)
            : base(language)
        {
        }

        /// <summary>
        /// Called after each change of the name.
        /// </summary>
        public Action OnNameChanged { get; set; }

        public string Name
        {
            get => name;
            set
            {
                if (SetPropertyValue(ref name, value))
                    OnNameChanged?.Invoke();
            }
        }

        public string Description
        {
            get => description;
            set => SetPropertyValue(ref description, value);
        }

        public bool HasName
        {
            get => hasName;
            set => SetPropertyValue(ref hasName, value);
        }
    }
}
