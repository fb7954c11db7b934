namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View
{
	using Common.Localization.View;
	using UIComponents.WPF.Html;

	/// <summary>
	/// Edits the name and the HTML description of a contest in one language; filled once either
	/// is written.
	/// </summary>
	internal class LocalizedContestContentViewModel : LocalizedContentViewModel
	{
		private string name;

		public LocalizedContestContentViewModel(HtmlTextViewModel descriptionViewModel)
		{
			this.DescriptionViewModel = descriptionViewModel;
		}

		public HtmlTextViewModel DescriptionViewModel { get; }

		public string Name
		{
			get => this.name;
			set
			{
				this.SetPropertyValue(ref this.name, value, nameof(this.Name));
				this.SetIsFilled();
			}
		}

		public string Description
		{
			get => this.DescriptionViewModel.Text;
			set
			{
				this.DescriptionViewModel.Text = value;
				this.SetIsFilled();
			}
		}

		private void SetIsFilled()
		{
			this.IsFilled = !string.IsNullOrEmpty(this.Name) || !string.IsNullOrEmpty(this.Description);
		}
	}
}
