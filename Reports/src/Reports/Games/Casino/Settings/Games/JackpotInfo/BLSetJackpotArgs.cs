/*
 * Pairs a jackpot with a comment and turns them into a TSetJackpotArgs transport object.
 * CreateTransport passes along the same jackpot instance it was given, not a copy.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    /// <summary>
    /// A jackpot to save, with the administrator's comment.
    /// </summary>
    internal class BLSetJackpotArgs : ITransportable<TSetJackpotArgs>
    {
        private readonly TJackpot jackpot;
        private readonly string comment;

        public BLSetJackpotArgs(TJackpot jackpot, string comment)
        {
            this.jackpot = jackpot;
            this.comment = comment;
        }

        public TSetJackpotArgs CreateTransport()
        {
            return new TSetJackpotArgs { jackpot = jackpot, comment = comment };
        }
    }
}
