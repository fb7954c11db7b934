using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View
{
    /// <summary>
    /// Editor of the content of one language; filled once something is written in it.
    /// </summary>
    internal abstract class LocalizedContentViewModel : BaseValidateViewModel
    {
        private bool isFilled;

        public BLBaseGUID LanguageId { get; private set; }

        public string LanguageName { get; private set; }

        public bool IsDefault { get; private set; }

        public bool IsFilled
        {
            get => isFilled;
            protected set => SetPropertyValue(ref isFilled, value);
        }

        public void Init(BLLanguage language, bool isDefault)
        {
            LanguageId = language.Guid;
            LanguageName = language.Name;
            IsDefault = isDefault;
        }

        /// <summary>
        /// The fields of this language that stop a save, as the summary of the editors lists them.
        /// </summary>
        public IEnumerable<ValidationError> GetSummaryErrors()
        {
            return Validate() ? new ValidationError[0] : GetSummaryValidationErrors();
        }

        protected virtual IEnumerable<ValidationError> GetSummaryValidationErrors()
        {
            yield return GetSummaryValidationError("Content");
        }

        protected ValidationError GetSummaryValidationError(string caption)
        {
            return new ValidationError(caption + " (" + LanguageName + ")");
        }
    }
}
