/*
 * Holds the state of a GeoIP screen: the provider type map, the chosen type and provider, and an
 * IP with its looked-up location. The SimpleHandler fields name actions: changing, saving and
 * activating a provider, checking an IP, and updating the database. The BoolHandler fields name
 * the GUI refresh callbacks for after loading and after each of these actions. All of these are
 * public fields with no initializer.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
    using System.Collections.Generic;

    internal class GeoIpBean
    {
        /// <summary>
        /// Maps provider type ids to display strings. The setter stores the given instance without
        /// copying it.
        /// </summary>
        private IDictionary<BLBaseGUID, string> providerTypes;

        private BLBaseGUID selectedProviderType;

        private BLGeoIpProvider selectedProvider;

        private BLGeoIpProviderTypes geoIpProviderTypes;

        private string ip;

        private IpLocation ipLocation;

        /// <summary>
        /// The handler fields are never initialized here. Invoking one that was not assigned throws
        /// NullReferenceException.
        /// </summary>
        public SimpleHandler ChangeProvider;

        public SimpleHandler Save;

        public SimpleHandler ActivateProvider;

        public SimpleHandler CheckIP;

        public SimpleHandler UpdateDB;

        public BoolHandler UpdateGUIAfterLoading;

        public BoolHandler UpdateGUIAfterActivationProvider;

        public BoolHandler UpdateGUIAfterIpChecking;

        public BoolHandler UpdateGUIAfterSaving;

        public BoolHandler UpdateGUIAfterUpdateDb;

        public IDictionary<BLBaseGUID, string> ProviderTypes
        {
            get
            {
                return this.providerTypes;
            }

            set
            {
                this.providerTypes = value;
            }
        }

        public BLBaseGUID SelectedProviderType
        {
            get
            {
                return this.selectedProviderType;
            }

            set
            {
                this.selectedProviderType = value;
            }
        }

        public BLGeoIpProvider SelectedProvider
        {
            get
            {
                return this.selectedProvider;
            }

            set
            {
                this.selectedProvider = value;
            }
        }

        public string Ip
        {
            get
            {
                return this.ip;
            }

            set
            {
                this.ip = value;
            }
        }

        public IpLocation IpLocation
        {
            get
            {
                return this.ipLocation;
            }

            set
            {
                this.ipLocation = value;
            }
        }

        public BLGeoIpProviderTypes GeoIpProviderTypes
        {
            get
            {
                return this.geoIpProviderTypes;
            }

            set
            {
                this.geoIpProviderTypes = value;
            }
        }
    }

}
