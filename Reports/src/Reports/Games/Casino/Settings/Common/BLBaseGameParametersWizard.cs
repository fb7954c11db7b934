/*
 * Base for the game, room and machine parameters edited on the settings form. The transport
 * constructor converts game math and wraps autocontrol, comfortable play and jackpots only when
 * the transport has them. InitTransport writes them back, leaving any part that is null unsent.
 * Subclasses are expected to call InitTransport on the transport they build.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// The parameters of a game, room or machine as the settings form edits them: game math,
    /// autocontrol, comfortable play and jackpots, each absent when the server sends none.
    /// </summary>
    internal abstract class BLBaseGameParametersWizard : BLBaseEditable<TAbstractGameParametersWizard>
    {
        protected readonly IServer server;

        protected BLBaseGameParametersWizard(IServer server)
            : base(server)
        {
            this.server = server;
        }

        protected BLBaseGameParametersWizard(TAbstractGameParametersWizard transport, IServer server)
            : base(transport, server)
        {
            this.server = server;
            // Game math is converted first because comfortable play below needs to know whether
            // the math supports it.
            GameMath = TLConverter.GetGameMath(transport.gameMath);
            if (transport.autocontrol != null)
                Autocontrol = new BLAutocontrol(transport.autocontrol);
            if (transport.comfortablePlay != null)
                ComfortablePlay = new BLComfortablePlay(transport.comfortablePlay, GameMath != null && GameMath.SupportsComfortablePlay);
            if (transport.jackpots != null)
                Jackpots = new BLJackpots(transport.jackpots, server);
        }

        public BLBaseGameMath GameMath { get; set; }

        /// <summary>
        /// Autocontrol and comfortable play have no setters, so a part the server did not send
        /// stays null for the life of the object.
        /// </summary>
        public BLAutocontrol Autocontrol { get; }

        public BLComfortablePlay ComfortablePlay { get; }

        public BLJackpots Jackpots { get; set; }

        protected void InitTransport(TAbstractGameParametersWizard transport)
        {
            transport.gameMath = TLConverter.PrepareGameMath(GameMath);
            // The null-conditional calls send null for a part that was never received.
            transport.autocontrol = Autocontrol?.CreateTransport();
            transport.comfortablePlay = ComfortablePlay?.CreateTransport();
            transport.jackpots = Jackpots?.CreateTransport();
        }
    }
}
