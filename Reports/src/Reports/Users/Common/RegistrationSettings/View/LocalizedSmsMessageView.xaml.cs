/*
 * Backs a per-language SMS message editor. The view lets a user insert placeholder parameters into
 * the message box. A per-language view model tracks the text, an optional template id, and live
 * character and SMS-part counts. A multi-language view model creates those per-language models,
 * fills them from a dictionary keyed by language id in SetMessages, and turns the filled ones back
 * into SmsLocalizedText objects in GetMessages.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View;

    public partial class LocalizedSmsMessageView : UserControl
    {
        public LocalizedSmsMessageView()
        {
            InitializeComponent();
        }

        private void BarItem_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // Goes through the clipboard so that Paste inserts the parameter at the caret or over
            // the selection; the clipboard keeps that parameter text afterwards.
            System.Windows.Clipboard.SetDataObject(e.Item.Content, true);
            MessageTextEdit.Paste();
        }
    }

    internal class LocalizedSmsMessageViewModel : LocalizedTextViewModel
    {
        private string templateId;
        private int charsCount;
        private int smsCount;

        public LocalizedSmsMessageViewModel(bool templateIdEnabled)
        {
            this.TemplateIdEnabled = templateIdEnabled;
            // Placeholder tokens the view offers for insertion into the message text.
            this.Parameters = new[]
            {
                "%VerificationCode%",
                "%SiteURL%",
                "%SiteName%"
            };
        }

        public bool TemplateIdEnabled { get; }

        public string TemplateId
        {
            get => this.templateId;
            set => this.SetPropertyValue(ref this.templateId, value);
        }

        public int CharsCount 
        {
            get => this.charsCount;
            set => this.SetPropertyValue(ref this.charsCount, value);
        }

        public int SmsCount
        {
            get => this.smsCount;
            set => this.SetPropertyValue(ref this.smsCount, value);
        }
        
        /// <summary>
        /// Per-part limit used by the SMS count: 160 when IsDefault is true, otherwise 70.
        /// </summary>
        public int MaxCharsCount => this.IsDefault ? 160 : 70;

        public IReadOnlyList<string> Parameters { get; }

        protected override void OnTextChanged()
        {
            base.OnTextChanged();

            this.CharsCount = this.Text.Length;
            // Decimal division keeps the fraction so that Ceiling rounds up: 161 characters with a
            // limit of 160 gives 2 parts, 160 gives 1, and empty text gives 0. The counts are
            // refreshed only when the text changes.
            this.SmsCount = (int)Math.Ceiling((decimal)this.CharsCount / this.MaxCharsCount);
        }
    }

    internal class MultiLanguageSmsMessageViewModel : MultiLanguageTextViewModel
    {
        private readonly bool templateIdEnabled;
        
        public MultiLanguageSmsMessageViewModel(bool templateIdEnabled)
        {
            this.templateIdEnabled = templateIdEnabled;
        }

        public void SetMessages(IReadOnlyDictionary<BLBaseGUID, SmsLocalizedText> texts)
        {
            // The cast relies on every content model having been made by
            // CreateLocalizedContentViewModel below.
            foreach (var localizedContentViewModel in this.LocalizedContentViewModels.Cast<LocalizedSmsMessageViewModel>())
            {
                var key = localizedContentViewModel.LanguageId;
                // Languages missing from the dictionary keep whatever template id and text they
                // already had.
                if (!texts.ContainsKey(key))
                {
                    continue;
                }

                var registrationMessage = texts[key];
                localizedContentViewModel.TemplateId = registrationMessage.TemplateId;
                localizedContentViewModel.Text = registrationMessage.Value;
            }

            this.SortContentViewModels();
        }

        public SmsLocalizedText[] GetMessages() => this.LocalizedContentViewModels
            .Cast<LocalizedSmsMessageViewModel>()
            .Where(vm => vm.IsFilled || !string.IsNullOrEmpty(vm.TemplateId))
            .Select(vm => new SmsLocalizedText(vm.LanguageId, vm.TemplateId, vm.Text))
            .ToArray();

        protected override LocalizedTextViewModel CreateLocalizedContentViewModel()
        {
            // Each per-language model gets the template-id flag given to this container.
            return new LocalizedSmsMessageViewModel(this.templateIdEnabled);
        }
    }
}
