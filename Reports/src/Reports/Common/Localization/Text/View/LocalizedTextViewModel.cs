using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View
{
    /// <summary>
    /// Editor of a text in one language; filled when the text is not blank.
    /// </summary>
    internal class LocalizedTextViewModel : LocalizedContentViewModel
    {
        private string text = string.Empty;

        public string Text
        {
            get => text;
            set
            {
                if (SetPropertyValue(ref text, value ?? string.Empty))
                {
                    OnTextChanged();
                }
            }
        }

        protected virtual void OnTextChanged()
        {
            IsFilled = !string.IsNullOrWhiteSpace(text);
        }
    }
}
