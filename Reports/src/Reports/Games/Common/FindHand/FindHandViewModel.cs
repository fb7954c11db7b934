/*
 * Runs a hand search from the number the admin enters and hands any hands found to the hand
 * history service, reporting in Message when the number is missing or nothing matches. The server
 * query is a delegate supplied by a static factory, so the same view model can search any scope
 * the factory binds, here one tournament. FindCommand runs Find, which reads HandNumber, awaits
 * the delegate and either sets Message or clears it and opens the results.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand
{
    /// <summary>
    /// Finds a hand by the number the admin types and shows the hands found in the hand history
    /// window; the search window stays open for the next number.
    /// </summary>
    internal class FindHandViewModel : BaseViewModel
    {
        /// <summary>
        /// Takes a hand number and returns the matching hands; the factory fixes everything else
        /// the query needs.
        /// </summary>
        private readonly Func<long, Task<IReadOnlyList<HistoryHand>>> search;
        private readonly DetailedHandHistoryService handService;
        private long? handNumber;
        private string message;

        private FindHandViewModel(string title, Func<long, Task<IReadOnlyList<HistoryHand>>> search, DetailedHandHistoryService handService)
        {
            Title = title;
            this.search = search;
            this.handService = handService;
            // The command parameter is ignored; the hand number comes only from HandNumber.
            FindCommand = new AsyncCommand<object>(parameter => Find());
        }

        public static FindHandViewModel FindInTournament(BLBaseGUID tournamentId, string tournamentName,
            FindHandRepository repository, DetailedHandHistoryService handService)
        {
            // The lambda captures the tournament id, so every search from this window stays inside
            // that tournament.
            return new FindHandViewModel($"Find hand in {tournamentName}",
                number => repository.SearchTournamentHands(tournamentId, number), handService);
        }

        public string Title { get; }

        public AsyncCommand<object> FindCommand { get; }

        public long? HandNumber
        {
            get => handNumber;
            set => SetPropertyValue(ref handNumber, value);
        }

        /// <summary>
        /// What the last search found nothing for; empty once hands are shown.
        /// </summary>
        public string Message
        {
            get => message;
            set => SetPropertyValue(ref message, value);
        }

        public async Task Find()
        {
            // A null number stops before any server call and asks for input instead.
            if (HandNumber is not long number)
            {
                Message = "Enter the hand number.";
                return;
            }

            IReadOnlyList<HistoryHand> hands = await search(number);
            if (hands.Count == 0)
            {
                Message = $"Hand #{number} is not found.";
                return;
            }

            // Clearing the message first means a failure text from an earlier search never stays
            // beside the shown hands; the window itself is left open.
            Message = null;
            handService.ViewFoundHands(hands, number);
        }
    }
}
