/*
 * Extends the base game parameters wizard with optional additional game settings, read from the
 * transport's additionalGameTableSettings field. ConverToTransport lets the base fill the common
 * fields first, then attaches the additional settings only when they exist.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    internal class BLGameParametersWizard : BLBaseGameParametersWizard
    {
        private readonly BLAdditionalGameSettings additionalGameSettings;

        public BLGameParametersWizard(TGameParametersWizard transport, IServer server) 
            : base(transport, server)
        {
            this.additionalGameSettings = ServiceManager.Reports.Common.TLConverter.GetAdditionalGameSettings(transport.additionalGameTableSettings);
        }

        public BLAdditionalGameSettings AdditionalGameSettings
        {
            get { return additionalGameSettings; }
        }

        override protected TAbstractGameParametersWizard ConverToTransport()
        {
            TGameParametersWizard t = new TGameParametersWizard();
            base.InitTransport(t);
            // With no additional settings, this field of the transport keeps whatever value the
            // new object was created with.
            if (this.additionalGameSettings != null)
            {
                t.additionalGameTableSettings = this.additionalGameSettings.CreateTransport();
            }
            
            return t;
        }
    }
}
