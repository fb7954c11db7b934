/*
 * Drives the assign-prepaid-cards dialog. Call loads the payment types from a dictionary, opens
 * the form and connects its Assign event to the private Assign method. Assign runs a chain of
 * awaited server calls and stops at the first one that fails: check the card range, find the agent
 * by login, ask the user to confirm, then assign. The form is kept in a field because Assign reads
 * the input from it and closes it once the assignment call loads. On any earlier stop the form
 * stays open with the input as entered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
	/// <summary>
	/// Assigns a range of prepaid cards to an agent: has the server check the cards, finds the
	/// agent by login, asks the user to confirm the count and cost and then assigns them.
	/// </summary>
	internal class AssignPrepaidCardsActionLogic
	{
		private readonly IServer server;
		private AssignPrepaidCardsForm form;

		public AssignPrepaidCardsActionLogic(IServer server)
		{
			this.server = server;
		}

		public void Call()
		{
			IDictionary<BLBaseGUID, string> paymentTypes = AllDictionaries.Instance.GetDictionary("SYNTH_CARDS_EMISSION_PAYMENT_TYPE", server);
			form = new AssignPrepaidCardsForm(ComboHelper.CreateComboDictionaryItems(paymentTypes));
			form.Text = "Assign prepaid cards";
			form.Assign = Assign;
			// Show is modeless, so Call returns at once and the rest happens in Assign when the
			// user clicks.
			form.Show();
		}

		/// <summary>
		/// An async void event handler; each await returns to the UI thread, so the form and
		/// message boxes can be touched between the calls.
		/// </summary>
		private async void Assign()
		{
			// One range, from the first to the last number, is wrapped once so that the same
			// identifiers go to both the check and the assignment.
			var identifiers = new BLPrepaidCardIdentifiers(new List<BLPrepaidCardsRange> { new BLPrepaidCardsRange(form.LowCardNumber, form.HighCardNumber) });
			AsyncCallEventArgs checkCall = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CHECK_PREPAID_CARDS_BEFORE_ASSIGNMENT, server, identifiers.CreateTransport());
			// When the call did not load, or it holds no check result, the method stops here
			// without a message of its own.
			BLPrepaidCardsAssignmentCheckResult check = checkCall.IsLoaded ? checkCall.Objects.OfType<BLPrepaidCardsAssignmentCheckResult>().FirstOrDefault() : null;
			if (check == null)
				return;
			if (!check.Valid)
			{
				MessageHelper.ShowErrorMessage(GetErrors(check));
				return;
			}
			string login = form.AgentLogin;
			// Searches agents only, then keeps the row whose login matches apart from case. For
			// example, "Bob" matches "bob" but not "bobby".
			var found = await FindUserService.FindUsers(server, new[] { SessionDataCache.Instance[server].Constants.UserTypes.Agent }, new[] { login });
			FoundUserRow agent = found.IsLoaded
				? found.Objects.FirstOrDefault(row => string.Equals(row.Login, login, StringComparison.OrdinalIgnoreCase))
				: null;
			if (agent == null)
			{
				MessageHelper.ShowErrorMessage("Agent " + login + " is not found");
				return;
			}
			// With 8 active, 2 inactive and no inactive cost, this asks "Assign 10 cards (8
			// active, 2 inactive) to agent bob?". When InactiveCost is set, ", inactive cost" and
			// the cost follow "inactive".
			string question = string.Format("Assign {0} cards ({1} active, {2} inactive{3}) to agent {4}?",
				check.ActiveCount + check.InactiveCount, check.ActiveCount, check.InactiveCount,
				check.InactiveCost == null ? string.Empty : ", inactive cost " + check.InactiveCost, agent.Login);
			if (MessageHelper.ShowQuestionMessage(question) != DialogResult.Yes)
				return;
			// Uses the found agent's user GUID and the same identifiers that passed the check.
			var args = new BLAssignPrepaidCardsArgs(form.ActivateCards, agent.User.Guid, identifiers, form.PaymentType);
			AsyncCallEventArgs assignCall = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.ASSIGN_PREPAID_CARDS, server,
				new object[] { args.CreateTransport() }, typeof(BLPrepaidCard));
			// Only a loaded result closes the form.
			if (assignCall.IsLoaded)
				form.Close();
		}

		/// <summary>
		/// What the server's check found wrong, a line for each fault and for each faulty range.
		/// </summary>
		private static string GetErrors(BLPrepaidCardsAssignmentCheckResult check)
		{
			// Faults of the whole set come first, then those of each range, one line each. A range
			// with no cards in a set that is too large overall gives two lines.
			var errors = new List<string>();
			if (check.NoCardsError)
				errors.Add("No cards are found.");
			if (check.InvalidStatusError)
				errors.Add("Some cards cannot be assigned in their status.");
			if (check.TooManyCardsError)
				errors.Add("Too many cards for one assignment.");
			// A single owner is allowed; only more than one is reported.
			if (check.OwnersCount > 1)
				errors.Add("The cards belong to " + check.OwnersCount + " owners.");
			foreach (BLPrepaidCardsRangeCheckResult range in check.RangeCheckResults)
			{
				string name = "Range " + range.LowCardNumber + " - " + range.HighCardNumber + ": ";
				if (range.EmptyRangeError)
					errors.Add(name + "no cards.");
				if (range.InvalidStatusError)
					errors.Add(name + "cards in a status that cannot be assigned.");
				if (range.MultipleOwnersError)
					errors.Add(name + "cards of several owners.");
				if (range.TooManyCardsError)
					errors.Add(name + "too many cards.");
			}
			return string.Join(Environment.NewLine, errors);
		}
	}
}
