using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    /// <summary>
    /// Loads the jackpot of a windfall and saves its adjusted amount.
    /// </summary>
    internal class JackpotRepository : BaseRepository
    {
        public JackpotRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// The jackpot that the windfall setting refers to, as a BLWindfallJackpot.
        /// </summary>
        public void GetWindfallJackpot(BLBaseGUID windfallSettingId, EventHandler<AsyncCallEventArgs> completed)
        {
            var filter = new TJackpotsListFilter { referenceId = windfallSettingId.PrepareGuid() };
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_JACKPOTS_LIST, server, new object[] { filter }, typeof(BLWindfallJackpot), completed);
        }

        /// <summary>
        /// Saves the jackpot with the administrator's comment; the answer holds the saved jackpot.
        /// </summary>
        public void SetJackpot(BLWindfallJackpot jackpot, string comment, EventHandler<AsyncCallEventArgs> completed)
        {
            var args = new BLSetJackpotArgs(jackpot.CreateTransport(), comment);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_JACKPOT, server, new object[] { args.CreateTransport() }, typeof(BLJackpotInfo), completed);
        }
    }
}
