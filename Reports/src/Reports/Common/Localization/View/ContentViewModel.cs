/*
 * Manages one child editor per language for a piece of localized content. A subclass supplies the
 * editors through CreateLocalizedContentViewModel. It then calls AddLocalizedContent once with the
 * languages and SetContent with loaded contents; both re-sort the collection. Validation gating
 * and error summaries pass down to every child, so the parent is valid only when no child reports
 * an error.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View
{
    /// <summary>
    /// One editor a language; the default language comes first, then the filled ones, then the
    /// others by name.
    /// </summary>
    internal abstract class ContentViewModel<T> : BaseValidateViewModel where T : LocalizedContentViewModel
    {
        /// <summary>
        /// Kept as one instance for the view model's life; sorting moves items inside it rather
        /// than replacing it, so bindings stay attached.
        /// </summary>
        public ObservableCollection<T> LocalizedContentViewModels { get; } = new ObservableCollection<T>();

        protected abstract T CreateLocalizedContentViewModel();

        /// <summary>
        /// Appends one editor per language; only the language whose Guid equals defaultLanguageId
        /// is flagged default. Calling it twice would add duplicate editors for the same languages.
        /// </summary>
        protected void AddLocalizedContent(IReadOnlyList<BLLanguage> languages, BLBaseGUID defaultLanguageId)
        {
            foreach (BLLanguage language in languages)
            {
                T viewModel = CreateLocalizedContentViewModel();
                viewModel.Init(language, Equals(language.Guid, defaultLanguageId));
                LocalizedContentViewModels.Add(viewModel);
            }

            SortContentViewModels();
        }

        /// <summary>
        /// Puts editors in the order: default first, then filled before empty, then by language
        /// name in the current culture.
        /// </summary>
        protected void SortContentViewModels()
        {
            List<T> sorted = LocalizedContentViewModels
                .OrderByDescending(viewModel => viewModel.IsDefault)
                .ThenByDescending(viewModel => viewModel.IsFilled)
                .ThenBy(viewModel => viewModel.LanguageName, StringComparer.CurrentCulture)
                .ToList();
            // Each pass moves the editor that belongs at index into that slot. Items already
            // placed stay before it, so after n passes the collection matches the sorted list.
            // With [fr, en*, de] and en default, pass 0 moves en to the front, then de and fr
            // follow by name.
            for (int index = 0; index < sorted.Count; index++)
            {
                LocalizedContentViewModels.Move(LocalizedContentViewModels.IndexOf(sorted[index]), index);
            }
        }

        /// <summary>
        /// Hands each content to the editor of its language; contents of other languages are left
        /// out.
        /// </summary>
        protected void SetContent<TContent>(IReadOnlyList<TContent> contents, Action<T, TContent> setContent) where TContent : LocalizedContent
        {
            foreach (TContent content in contents)
            {
                // Matches by language id; when two contents share a language, the later one is
                // applied last to the same editor.
                T viewModel = LocalizedContentViewModels.FirstOrDefault(model => Equals(model.LanguageId, content.Language));
                if (viewModel != null)
                {
                    setContent(viewModel, content);
                }
            }

            // Re-sorts because filling content may change IsFilled and so the order.
            SortContentViewModels();
        }

        /// <summary>
        /// Returns a snapshot list, so later edits to the collection do not change it.
        /// </summary>
        protected IReadOnlyList<T> GetFilledLocalizedContentViewModels()
        {
            return LocalizedContentViewModels.Where(viewModel => viewModel.IsFilled).ToList();
        }

        /// <summary>
        /// Sets the flag on the parent first, then on every current child editor; editors added
        /// later do not get it from here.
        /// </summary>
        public override void SetCanValidate(bool canValidate)
        {
            base.SetCanValidate(canValidate);
            foreach (T viewModel in LocalizedContentViewModels)
            {
                viewModel.SetCanValidate(canValidate);
            }
        }

        /// <summary>
        /// The editors' summaries: the fields, by language, that stop a save.
        /// </summary>
        public IReadOnlyList<ValidationError> GetSummaryErrors()
        {
            return LocalizedContentViewModels.SelectMany(viewModel => viewModel.GetSummaryErrors()).ToList();
        }

        public override bool Validate()
        {
            // The non-short-circuit & makes base.Validate run even when children already have
            // errors, so the parent's own errors are still shown.
            return GetSummaryErrors().Count == 0 & base.Validate();
        }
    }
}
