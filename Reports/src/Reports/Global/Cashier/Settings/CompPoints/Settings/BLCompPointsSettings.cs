/*
 * Holds the comp points settings, currently one on/off flag. The flag is read from a
 * TCompPointsSettings transport when the object is built and copied into a new transport by
 * GetTransport. The caption and the property order are used for display.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings
{
    [ClassVersion("1.5")]
    class BLCompPointsSettings : BLReportBase, ITransportable
    {
        protected BLCompPointsSettings()
        {
        }

        /// <summary>
        /// Copies only the enable flag; the base constructor receives the transport and server.
        /// </summary>
        protected BLCompPointsSettings(TCompPointsSettings transport, IServer server) : base(transport, server)
        {
            compPointsEnabled = transport.compPointsEnabled;
        }

        #region Common
        private bool compPointsEnabled;

        [CommonCategoryAttribute]
        [DisplayText("Enable comp points")]
        public bool CompPointsEnabled
        {
            get => compPointsEnabled;
            set => compPointsEnabled = value;
        }

        /// <summary>
        /// Builds a new transport on each call from the current flag value.
        /// </summary>
        public object GetTransport()
        {
            var transport = new TCompPointsSettings
            {
                compPointsEnabled = compPointsEnabled
            };
            return transport;
        }
        #endregion

        public override string GetCaption()
        {
            return "Comp Points Settings";
        }

        /// <summary>
        /// Lists the properties by name in display order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(CompPointsEnabled)
            };
        }
    }
}
