using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    /// <summary>
    /// The report request: the report type chosen from a list, then its filter edited below it
    /// (for tournament statistics, the tournament, tournament settings and satellite series
    /// found by name), and Request, which sends them and closes the form once the server has
    /// taken the request.
    /// </summary>
    internal class RequestReportForm : Form
    {
        private readonly RequestedReportBean bean;
        private readonly ComboBox reportTypeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly PropertyGrid filterGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly TableLayoutPanel tournamentStatisticsPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Visible = false };
        private readonly Button requestButton = new Button { Text = "Request", Enabled = false };
        private readonly Button helpButton = new Button { Text = "Help" };

        public RequestReportForm(RequestedReportBean bean)
        {
            this.bean = bean;
            Text = "Request report";
            Width = 520;
            Height = 560;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            var cancelButton = new Button { Text = "Cancel" };
            cancelButton.Click += (sender, e) => Close();
            requestButton.Click += (sender, e) => Request();
            helpButton.Click += (sender, e) => SelectedFilter?.WebDocPage?.Open(bean.WebDocPageUrl);
            buttons.Controls.AddRange(new Control[] { cancelButton, requestButton, helpButton });
            Controls.Add(filterGrid);
            Controls.Add(tournamentStatisticsPanel);
            Controls.Add(reportTypeBox);
            Controls.Add(buttons);

            reportTypeBox.DisplayMember = "Value";
            reportTypeBox.Items.AddRange(bean.ReportTypes.Where(type => bean.RequestedReportWizard.FiltersDictionary.ContainsKey(type.Key))
                .OrderBy(type => type.Value).Cast<object>().ToArray());
            reportTypeBox.SelectedIndexChanged += (sender, e) => ShowFilter();
            bean.OnSave = OnSave;
        }

        /// <summary>
        /// The id of the report type chosen; null before one is.
        /// </summary>
        public BLBaseGUID SelectedReportType
        {
            get => (reportTypeBox.SelectedItem as KeyValuePair<BLBaseGUID, string>?)?.Key;
            set => reportTypeBox.SelectedItem = reportTypeBox.Items.Cast<KeyValuePair<BLBaseGUID, string>>().Single(type => type.Key.Equals(value));
        }

        /// <summary>
        /// The filter of the report type chosen, as the form edits it.
        /// </summary>
        public BLBaseRequestReportFilter SelectedFilter =>
            SelectedReportType == null ? null : bean.RequestedReportWizard.FiltersDictionary[SelectedReportType];

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The tournament statistics logic hands its Init over only when the server offers
            // that report type.
            TournamentStatisticsFilterBean statistics = bean.TournamentStatisticsFilterBean;
            if (statistics?.Init != null)
            {
                statistics.FindTournamentView = AddFindView<Games.Tournaments.Common.Search.Tournament.FoundTournamentRow>("Tournament", "tournaments");
                statistics.FindTournamentSettingView = AddFindView<Games.Tournaments.Common.Search.Setting.FoundTournamentSettingRow>("Tournament settings", "tournament settings");
                statistics.FindTournamentSeriesView = AddFindView<Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search.FoundTournamentSeriesRow>("Satellite series", "satellite series");
                statistics.Init();
            }
        }

        private FoundRowView<T> AddFindView<T>(string caption, string objectType) where T : class
        {
            var edit = new PopupContainerEdit { Dock = DockStyle.Fill };
            tournamentStatisticsPanel.Controls.Add(new Label { Text = caption, AutoSize = true });
            tournamentStatisticsPanel.Controls.Add(edit);
            return new FoundRowView<T>(edit) { ObjectType = objectType };
        }

        private void ShowFilter()
        {
            bool statistics = SelectedReportType.Equals(bean.RequestedReportTypes.TournamentStatistics);
            tournamentStatisticsPanel.Visible = statistics;
            filterGrid.Visible = !statistics;
            filterGrid.SelectedObject = statistics ? null : SelectedFilter;
            helpButton.Enabled = SelectedFilter.WebDocPage != null;
            requestButton.Enabled = true;
        }

        /// <summary>
        /// Hands the tournament statistics logic the choices made in its searches, then sends the
        /// request; the form waits for the server's answer.
        /// </summary>
        private void Request()
        {
            BLBaseGUID reportType = SelectedReportType;
            bean.RequestedReportWizard.SetReportTypeId(reportType);
            if (reportType.Equals(bean.RequestedReportTypes.TournamentStatistics))
            {
                TournamentStatisticsFilterBean statistics = bean.TournamentStatisticsFilterBean;
                if (statistics.FindTournamentView.Selected != null)
                    statistics.SaveTournament();
                if (statistics.FindTournamentSettingView.Selected != null)
                    statistics.SaveTournamentSetting();
                if (statistics.FindTournamentSeriesView.Selected != null)
                    statistics.SaveTournamentSeries();
            }
            requestButton.Enabled = false;
            bean.Save();
        }

        private void OnSave(bool saved)
        {
            if (saved)
                Close();
            else
                requestButton.Enabled = true;
        }

        /// <summary>
        /// A search that shows the object found by its name.
        /// </summary>
        private class FoundRowView<T> : FindSingleObjectView<T>
        {
            public FoundRowView(PopupContainerEdit popupContainerEdit) : base(popupContainerEdit)
            {
            }

            protected override string SelectedToString(T selected)
            {
                return selected.ToString();
            }
        }
    }
}
