/*
 * Shows the hands of a rummy table and the details of the chosen hand in a WinForms window driven
 * by a RummyHandHistoryBean. The form asks the bean to load a page or a hand and receives the
 * results through the two callbacks it sets on the bean, moved onto the UI thread. Selecting a row
 * in the hand list stores its id in the bean and loads that hand's rounds and player summaries
 * into the right-hand lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	/// <summary>
	/// Rummy hand history window: the hands of a page on the left, the rounds and the players'
	/// results of the selected hand on the right.
	/// </summary>
	internal class DetailedHandHistoryForRummyForm : Form
	{
		private readonly RummyHandHistoryBean bean;
		/// <summary>
		/// Single selection keeps HandSelected to one hand; HideSelection false keeps the chosen
		/// hand marked when focus moves to another list.
		/// </summary>
		private readonly ListView handsList = new ListView { Dock = DockStyle.Left, Width = 320, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
		private readonly ListView roundsList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
		private readonly ListView summariesList = new ListView { Dock = DockStyle.Bottom, Height = 120, View = View.Details, FullRowSelect = true };
		private readonly Button previousPage = new Button { Text = "<", Width = 30, Dock = DockStyle.Left };
		private readonly Button nextPage = new Button { Text = ">", Width = 30, Dock = DockStyle.Left };
		private readonly Label pageLabel = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };

		public DetailedHandHistoryForRummyForm(RummyHandHistoryBean bean)
		{
			this.bean = bean;
			Text = "Hand history: " + bean.TableName;
			Width = 900;
			Height = 600;
			handsList.Columns.Add("Hand", 90);
			handsList.Columns.Add("Winners", 120);
			handsList.Columns.Add("Start date", 100);
			roundsList.Columns.Add("Round", 50);
			roundsList.Columns.Add("Player", 100);
			roundsList.Columns.Add("Result", 80);
			roundsList.Columns.Add("Points", 60);
			roundsList.Columns.Add("Total", 60);
			roundsList.Columns.Add("Remaining cards", 200);
			summariesList.Columns.Add("Player", 120);
			summariesList.Columns.Add("Buy-in", 90);
			summariesList.Columns.Add("Rake", 90);
			summariesList.Columns.Add("Win", 90);
			var pagePanel = new Panel { Dock = DockStyle.Top, Height = 26 };
			pagePanel.Controls.Add(pageLabel);
			pagePanel.Controls.Add(nextPage);
			// Added after the Fill label, the previous button docks first and ends up left of the
			// next button.
			pagePanel.Controls.Add(previousPage);
			// WinForms docks controls in reverse order of adding, so the page panel takes the top,
			// the hand list the left and the summaries the bottom before the rounds list fills
			// what remains.
			Controls.Add(roundsList);
			Controls.Add(summariesList);
			Controls.Add(handsList);
			Controls.Add(pagePanel);

			// The buttons ask for the neighbouring page; ShowPage ignores pages outside 1 to
			// PagesCount.
			previousPage.Click += (sender, args) => ShowPage(bean.PageNumber - 1);
			nextPage.Click += (sender, args) => ShowPage(bean.PageNumber + 1);
			handsList.SelectedIndexChanged += HandSelected;
			// The bean reports load results through these callbacks, possibly off the UI thread,
			// so each call goes through RunOnUi.
			bean.OnHandsLoad = (loaded, hands) => RunOnUi(() => ShowHands(hands));
			bean.OnLoadDetailedHandsHistory = (loaded, details) => RunOnUi(() => ShowDetails(details));

			// Hands handed over by a report are shown as they are, with no page to turn.
			if (bean.HandsLoadedFromReport)
			{
				pagePanel.Visible = false;
				// Hands from a report are listed in the order the bean's dictionary yields them,
				// not sorted by number as page loads are.
				foreach (BLPlayerRummyHand hand in bean.Hands.Values)
					AddHand(hand.Guid, hand.Number, hand.Winners, hand.StartDate);
				if (bean.SelectedHand != null)
					Select(bean.SelectedHand.Guid);
			}
		}

		private void RunOnUi(Action action)
		{
			// A load that finishes after the window closed is dropped instead of touching disposed
			// controls.
			if (IsDisposed)
				return;
			// BeginInvoke queues the action on the UI thread without waiting for it.
			if (InvokeRequired)
				BeginInvoke(action);
			else
				action();
		}

		private void ShowPage(int pageNumber)
		{
			if (pageNumber < 1 || pageNumber > bean.PagesCount)
				return;
			bean.PageNumber = pageNumber;
			// A new page starts without a selected hand; the list is filled when LoadHands reports
			// back through OnHandsLoad.
			bean.SelectedHandId = null;
			bean.LoadHands();
		}

		private void ShowHands(ICollection<BLHandName> hands)
		{
			handsList.Items.Clear();
			if (hands != null)
			{
				foreach (BLHandName hand in hands.OrderBy(hand => hand.Number))
					AddHand(hand.Id, hand.Number, hand.Winners, hand.StartDate);
			}
			// Math.Max keeps the label at "Page 1 of 1" when there are no pages. Next is disabled
			// once PageNumber reaches PagesCount, so zero pages disable both buttons.
			pageLabel.Text = string.Format("Page {0} of {1}", bean.PageNumber, Math.Max(bean.PagesCount, 1));
			previousPage.Enabled = bean.PageNumber > 1;
			nextPage.Enabled = bean.PageNumber < bean.PagesCount;
			// Reselecting raises SelectedIndexChanged, which loads that hand's details again.
			if (bean.SelectedHandId != null)
				Select(bean.SelectedHandId);
		}

		private void AddHand(BLBaseGUID id, long number, string winners, DateTime startDate)
		{
			// The id is kept in Tag so that HandSelected and Select can find the hand again; null
			// winners show as empty.
			var item = new ListViewItem(new[] { number.ToString(), winners ?? "", startDate.ToString("g", bean.FormatProvider) }) { Tag = id };
			handsList.Items.Add(item);
		}

		private void Select(BLBaseGUID id)
		{
			// A row matches only when id.Equals its Tag; no match leaves the selection unchanged.
			ListViewItem item = handsList.Items.Cast<ListViewItem>().FirstOrDefault(i => id.Equals(i.Tag));
			if (item != null)
				item.Selected = true;
		}

		private void HandSelected(object sender, EventArgs e)
		{
			// SelectedIndexChanged also fires when a row is deselected; then the details shown
			// stay as they are.
			if (handsList.SelectedItems.Count == 0)
				return;
			bean.SelectedHandId = (BLBaseGUID)handsList.SelectedItems[0].Tag;
			bean.SelectHand();
		}

		private void ShowDetails(BLRummyHandDetails details)
		{
			roundsList.Items.Clear();
			summariesList.Items.Clear();
			// Null details leave both lists empty.
			if (details == null)
				return;
			foreach (BLRummyRound round in details.Rounds)
			{
				// One row per player per round, so 3 rounds of 2 players give 6 rows.
				foreach (BLRummyPlayerRound player in round.Players)
				{
					roundsList.Items.Add(new ListViewItem(new[]
					{
						round.Number.ToString(), player.Nickname, player.PlayerRoundResult,
						player.PointsChange.ToString(), player.TotalPoints.ToString(), player.FinalRemainingCards
					}));
				}
			}
			foreach (BLRummyPlayerSummary summary in details.Summaries)
			{
				summariesList.Items.Add(new ListViewItem(new[]
				{
					summary.Player, summary.BuyIn.ToString(bean.FormatProvider), summary.Rake.ToString(bean.FormatProvider),
					summary.Win.ToString(bean.FormatProvider)
				}));
			}
		}
	}
}
