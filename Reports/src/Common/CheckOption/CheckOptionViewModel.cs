using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Common.CheckOption
{
    /// <summary>
    /// An option of an editor that the user checks on or off. It can be hidden, or disabled while
    /// another choice rules it out (a disabled option is unchecked), and it opens its
    /// documentation page.
    /// </summary>
    internal abstract class CheckOptionViewModel : BaseValidateViewModel
    {
        private bool optionChecked;
        private bool optionEnabled = true;
        private bool optionVisible = true;

        protected CheckOptionViewModel()
        {
            OpenDocPageCommand = new DelegateCommand(() => DocPage.Open(WebDocPageUrl));
        }

        public bool OptionChecked
        {
            get => optionChecked;
            set
            {
                if (SetPropertyValue(ref optionChecked, value))
                {
                    OnCheckOption(value);
                }
            }
        }

        public bool OptionEnabled
        {
            get => optionEnabled;
            set => SetPropertyValue(ref optionEnabled, value);
        }

        public bool OptionVisible
        {
            get => optionVisible;
            set => SetPropertyValue(ref optionVisible, value);
        }

        public ICommand OpenDocPageCommand { get; }

        protected abstract WebDocPage DocPage { get; }

        protected abstract WebDocPageUrl WebDocPageUrl { get; }

        /// <summary>
        /// Called after the user (or the editor) changed the check.
        /// </summary>
        protected virtual void OnCheckOption(bool optionChecked)
        {
        }

        public void EnableOption(bool enabled)
        {
            OptionEnabled = enabled;
            if (!enabled)
            {
                OptionChecked = false;
            }
        }

        protected void Show(bool visible)
        {
            OptionVisible = visible;
        }

        /// <summary>
        /// Another option that excludes this one was checked (this one is disabled) or unchecked.
        /// </summary>
        protected void OnOptionCheckedMessage(BaseOptionCheckedMessage message)
        {
            EnableOption(!message.OptionChecked);
        }
    }
}
