/*
 * Holds a read-only snapshot of a TGameParametersWizardConfig: six editability flags, a GUI
 * variant id and a game name. Every value is copied once in the constructor and exposed through
 * getters only, so a changed configuration needs a new instance built from a new transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    public class BLGameParametersWizardConfig
    {
        private readonly bool autocontrolEditable;
        private readonly bool comfortPlayEditable;
        private readonly bool gameMathEditable;
        private readonly BLBaseGUID guiVariantGuid;
        private readonly bool jackpotsEditable;
        private readonly bool coinValueEditable;
        private readonly string gameName;

        /// <summary>
        /// The transport must not be null, because each field is read from it without a check.
        /// </summary>
        public BLGameParametersWizardConfig(TGameParametersWizardConfig transport)
        {
            this.autocontrolEditable = transport.autocontrolEditable;
            this.comfortPlayEditable = transport.comfortPlayEditable;
            this.gameMathEditable = transport.gameMathEditable;
            // Only the GUI variant id is converted, through TLConverterBase.GetBaseGUID; the flags
            // and the game name are copied directly.
            this.guiVariantGuid = TLConverterBase.GetBaseGUID(transport.guiVariantGuid);
            this.jackpotsEditable = transport.jackpotsEditable;
            this.coinValueEditable = transport.coinValueEditable;
            
            this.gameName = transport.gameName;
        }

        public bool CoinValueEditable
        {
            get { return coinValueEditable; }
        }

        public bool AutocontrolEditable
        {
            get { return autocontrolEditable; }
        }
        public bool ComfortPlayEditable
        {
            get { return comfortPlayEditable; }
        }
        public bool GameMathEditable
        {
            get { return gameMathEditable; }
        }
        public BLBaseGUID GuiVariantGuid
        {
            get { return guiVariantGuid; }
        }
        public bool JackpotsEditable
        {
            get { return jackpotsEditable; }
        }
        public string GameName
        {
            get { return gameName; }
        }
    }
}
