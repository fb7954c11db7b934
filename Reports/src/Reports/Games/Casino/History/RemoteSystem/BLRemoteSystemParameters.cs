/*
 * Copies a BLRemoteSystem's values into a parameter object whose ConverToTransport builds a
 * TRemoteSystem for the server. Login, password, both URLs, the wallets, the default wallet, the
 * authenticate flag and the conversion currency are settable, so they can be edited before
 * conversion. IntegrationType, Name and SupportConvertedBalance are get-only, so they go back
 * exactly as they were read.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    internal class BLRemoteSystemParameters : BLBaseLogicTransportable<TRemoteSystem>
    {
        public BLRemoteSystemParameters(BLRemoteSystem remoteSystem)
            : base(remoteSystem.Guid)
        {
            // Wrapped in a new TypesSelector object rather than holding the source's instance.
            IntegrationType = new TypesSelector(remoteSystem.IntegrationType);
            Login = remoteSystem.Login;
            Name = remoteSystem.Name;
            Password = remoteSystem.Password;
            WebserviceUrl = remoteSystem.WebserviceUrl;
            WebsiteUrl = remoteSystem.WebsiteUrl;
            // Nothing here checks that DefaultWallet is one of Wallets; the two are set and sent
            // independently.
            DefaultWallet = remoteSystem.DefaultWallet;
            // This assigns the same list reference as the source; assigning a new list later
            // replaces it only in this object.
            Wallets = remoteSystem.Wallets;
            AuthenticateReturnsPlayersDefaultWallet = remoteSystem.AuthenticateReturnsPlayersDefaultWallet;
            SupportConvertedBalance = remoteSystem.SupportConvertedBalance;
            CurrencyForConvertBalance = remoteSystem.CurrencyForConvertBalance;
        }

        public TypesSelector IntegrationType { get; }

        public string Login { get; set;  }
 
        public string Name { get; }
 
        public string Password { get; set; }

        public string WebserviceUrl { get; set; }

        public string WebsiteUrl { get; set; }

        public IReadOnlyList<BLBaseGUID> Wallets { get; set; }

        public BLBaseGUID DefaultWallet { get; set; }

        public bool AuthenticateReturnsPlayersDefaultWallet { get; set; }

        /// <summary>
        /// Get-only, so an edit cannot change whether converted balance is supported, even though
        /// CurrencyForConvertBalance can still be set.
        /// </summary>
        public bool SupportConvertedBalance { get; }

        public BLBaseGUID CurrencyForConvertBalance { get; set; }

        protected override TRemoteSystem ConverToTransport()
        {
            // Guid values go through PrepareGuid and PrepareGuidArray, and the selector goes
            // through PrepareSelected; the strings and bools are copied as they are.
            return new TRemoteSystem()
            {
                integrationType = TLConverter.PrepareSelected(IntegrationType),
                login = Login,
                name = Name,
                password = Password,
                webserviceUrl = WebserviceUrl,
                websiteUrl = WebsiteUrl,
                wallets = TLConverter.PrepareGuidArray(Wallets),
                defaultWallet = TLConverter.PrepareGuid(DefaultWallet),
                authenticateReturnsPlayersDefaultWallet = AuthenticateReturnsPlayersDefaultWallet,
                supportConvertedBalanceInRsMasterGamingService3 = SupportConvertedBalance,
                currencyForConvertBalanceInRsMasterGamingService3 = TLConverter.PrepareGuid(CurrencyForConvertBalance)
            };
        }
    }
}
