/*
 * Copies a transport wallet type into an immutable business-layer object, converting its currency
 * and id into BLBaseGUID values and deriving the wallet attribute; its string form is just the
 * name.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class BLWalletType
    {
        public BLWalletType(TWalletType walletType)
        {
            this.Name = walletType.name;
            // The converter receives the whole transport object, not a single field, so the
            // attribute may depend on several of its values.
            this.WalletAttribute = WalletAttributeTransportConverter.Convert(walletType);
            this.Currency = TLConverterBase.GetBaseGUID(walletType.currency);
            this.Guid = TLConverterBase.GetBaseGUID(walletType.guid);
            this.ShortName = walletType.shortName;
            this.ProtocolName = walletType.protocolName;
        }

        public string Name { get; }

        public WalletAttribute WalletAttribute { get; }

        public BLBaseGUID Currency { get; }

        public string ShortName { get; }

        public string ProtocolName { get; }

        public BLBaseGUID Guid { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
