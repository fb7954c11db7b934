/*
 * Holds the per-language text rows edited in a report form. Load must be called first. It builds
 * one row per language, applies the read-only flag, picks the default-language row and creates the
 * comparer used for ordering. SetTexts then fills each row from the supplied localized strings. It
 * replaces the collection with a sorted copy, so bindings see a single property change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText
{
    internal class LocalizedTextsViewModel : BaseViewModel
    {
        /// <summary>
        /// Created in Load and used only by SetTexts for ordering.
        /// </summary>
        private LocalizedTextComparer comparer;
        
        private ObservableCollection<LocalizedTextViewModel> localizedTextViewModels;
        public ObservableCollection<LocalizedTextViewModel> LocalizedTextViewModels
        {
            get { return this.localizedTextViewModels; }
            set { this.SetPropertyValue(ref this.localizedTextViewModels, value, "LocalizedTextViewModels"); }
        }

        private LocalizedTextViewModel defaultLanguageLocalizedTextViewModel;
        public LocalizedTextViewModel DefaultLanguageLocalizedTextViewModel
        {
            get { return this.defaultLanguageLocalizedTextViewModel; }
            set { this.SetPropertyValue(ref this.defaultLanguageLocalizedTextViewModel, value, "DefaultLanguageLocalizedTextViewModel"); }
        }

        public void Load(IDictionary<BLBaseGUID, BLLanguage> langs, BLBaseGUID defaultLang, bool isReadOnly)
        {
            this.comparer = new LocalizedTextComparer(langs,defaultLang) ;
            IsReadOnly = isReadOnly;
            LocalizedTextViewModels  = new ObservableCollection<LocalizedTextViewModel>(langs.Select(pair => new LocalizedTextViewModel(pair.Value) { IsReadOnly = isReadOnly }).ToList());
            // SingleOrDefault gives null when no row carries the default GUID, and it throws if
            // more than one row matches.
            DefaultLanguageLocalizedTextViewModel = LocalizedTextViewModels.SingleOrDefault(textViewModel => textViewModel.Key.Equals(defaultLang));
        }

        public void SetTexts(ICollection<BLLocalizedString> localizedStrings)
        {
            // Calling SetTexts before Load fails here, because the collection is still null.
            foreach (var model in this.localizedTextViewModels)
            {
                // Rows with no matching string get null, which clears any earlier text. If a
                // language appears twice, the first match wins.
                model.Value = localizedStrings.FirstOrDefault(text => text.Language.Equals(model.Key))?.Text;
            }

            // A new collection is assigned instead of sorting in place, so the property setter
            // raises a change notification.
            LocalizedTextViewModels = new ObservableCollection<LocalizedTextViewModel>(this.localizedTextViewModels.OrderBy(model => model, this.comparer));
        }
    }
}
