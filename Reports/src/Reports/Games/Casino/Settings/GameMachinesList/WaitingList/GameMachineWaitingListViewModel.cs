using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.WaitingList
{
    /// <summary>
    /// The players waiting for a game machine, each with its place in the queue, counted from one
    /// in the order given.
    /// </summary>
    internal class GameMachineWaitingListViewModel : BaseViewModel
    {
        public GameMachineWaitingListViewModel(IEnumerable<BLGamer> waitingGamers)
        {
            Gamers = waitingGamers.Select((gamer, index) => new WaitingGamerViewModel(gamer, index + 1)).ToList();
        }

        public IReadOnlyList<WaitingGamerViewModel> Gamers { get; }
    }
}
