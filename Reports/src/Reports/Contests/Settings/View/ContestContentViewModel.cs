/*
 * Edits a contest's names and descriptions per language. Init stores the bean and adds localized
 * content view models for the bean's languages. SetContent copies a ContestSetting's texts into
 * those view models, and Save writes them back as new dictionaries keyed by language id.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using BizLogic;
	using Common.Localization.View;
	using UIComponents.WPF.Html;

	internal class ContestContentViewModel : ContentViewModel<LocalizedContestContentViewModel>
	{
		private ContestSettingBean bean;

		/// <summary>
		/// Reads the bean's server URL, so it depends on Init having stored the bean; before that
		/// the field is null.
		/// </summary>
		protected override LocalizedContestContentViewModel CreateLocalizedContentViewModel()
		{
			return new LocalizedContestContentViewModel(new HtmlTextViewModel(this.bean.ServerUrl));
		}

		public void Init(ContestSettingBean bean)
		{
			this.bean = bean;

			this.AddLocalizedContent(bean.Languages.Values.ToList(), bean.DefaultLanguageId);
		}

		/// <summary>
		/// A language missing from a dictionary leaves that view model's existing text untouched
		/// rather than clearing it.
		/// </summary>
		public void SetContent(ContestSetting contestSetting)
		{
			foreach (LocalizedContestContentViewModel content in LocalizedContentViewModels)
			{
				BLBaseGUID languageId = content.LanguageId;

				SetValue(contestSetting.Names, languageId, content, (contentViewModel, value) => contentViewModel.Name = value);
				SetValue(contestSetting.Descriptions, languageId, content, (contentViewModel, value) => contentViewModel.Description = value);
			}

			SortContentViewModels();
		}

		private static void SetValue(IDictionary<BLBaseGUID, string> dictionary, BLBaseGUID languageId, LocalizedContestContentViewModel viewModel, Action<LocalizedContestContentViewModel, string> setValue)
		{
			if (dictionary.ContainsKey(languageId))
			{
				setValue(viewModel, dictionary[languageId]);
			}
		}

		/// <summary>
		/// Blank or null values are dropped, so a language without text gets no entry. For example,
		/// English named "Spring" and an empty German name yield a one-entry dictionary.
		/// </summary>
		private IDictionary<BLBaseGUID, string> GetDictionary(Func<LocalizedContestContentViewModel, string> getValue)
		{
			return LocalizedContentViewModels
				.Where((LocalizedContestContentViewModel content) => !string.IsNullOrEmpty(getValue(content)))
				.ToDictionary((LocalizedContestContentViewModel content) => content.LanguageId, getValue);
		}

		/// <summary>
		/// Replaces both dictionaries outright, so text cleared in the editor also disappears from
		/// the setting.
		/// </summary>
		public void Save(ContestSetting contestSetting)
		{
			contestSetting.Names = GetDictionary((LocalizedContestContentViewModel content) => content.Name);
			contestSetting.Descriptions = GetDictionary((LocalizedContestContentViewModel content) => content.Description);
		}
	}
}
