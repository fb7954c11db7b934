/*
 * Formats money values for reports and looks up currency codes and wallet suffixes, using lookup
 * tables built once from transport-layer wallet formats, currency formats and wallet types. The
 * constructor fills three dictionaries that are never changed afterwards. Format is the
 * ICustomFormatter entry point and sends each IMoney to FormatGeneral or FormatCurrencyCode. Both
 * resolve the money's type to a wallet format (for Money, by pocket and wallet GUID) or to a
 * currency format (for CurrencyMoney). RsAmount values skip the lookups and use their own ISO
 * code.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class ServerFormatProvider : IMoneyExportFormatter, IFormatProvider, ICustomFormatter, IWalletFormatProvider
    {
        /// <summary>
        /// Read once, when the type is initialised, so a later change to the client setting is not
        /// seen by this provider; when true it forces four decimals everywhere.
        /// </summary>
        private static readonly bool showAllDecimals = ClientSettingsConfig.Instance.IsShowAllDecimals;
        private const int DEFAULT_PRECISION = 2;
        private const int EXTENDED_PRECISION = 4;

        /// <summary>
        /// Two levels: pocket type first, then wallet GUID, so the same wallet GUID can carry a
        /// different format in each pocket.
        /// </summary>
        private readonly IDictionary<PocketType?, IDictionary<BLBaseGUID, WalletFormat>> walletFormatsDictionary;
        private readonly IDictionary<BLBaseGUID, CurrencyFormat> currencyFormatsDictionary;
        private readonly IDictionary<BLBaseGUID, string> walletNameDictionary;

        /// <summary>
        /// A null array leaves its dictionary null. Duplicate GUIDs within one array make
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public ServerFormatProvider(TransportLayer.TWalletFormat[] walletFormats, TransportLayer.TCurrencyFormat[] currencyFormats,
            TransportLayer.TWalletType[] walletTypes, BLWalletPocket walletPocket)
        {
            if(currencyFormats!=null)
            {
                currencyFormatsDictionary = new Dictionary<BLBaseGUID, CurrencyFormat>();

                foreach(TransportLayer.TCurrencyFormat currencyFormat in currencyFormats)
                {
                    CurrencyFormat currency = new CurrencyFormat(currencyFormat);
                    currencyFormatsDictionary.Add(currency.Guid, currency);
                }
            }

            if(walletFormats!=null)
            {
                walletFormatsDictionary = new Dictionary<PocketType?, IDictionary<BLBaseGUID, WalletFormat>>();

                foreach(TransportLayer.TWalletFormat walletFormat in walletFormats)
                {
                    WalletFormat wallet = new WalletFormat(walletFormat, walletPocket);

                    // A wallet format without a pocket type is rejected here with
                    // InvalidOperationException, so the outer dictionary never has a null key.
                    if(!walletFormatsDictionary.ContainsKey(wallet.PocketType ??
                                                            throw new InvalidOperationException()))
                    {
                        walletFormatsDictionary.Add(wallet.PocketType, new Dictionary<BLBaseGUID, WalletFormat>());
                    }

                    walletFormatsDictionary[wallet.PocketType].Add(wallet.Guid, wallet);
                }
            }

            if(walletTypes!=null)
            {
                walletNameDictionary = new Dictionary<BLBaseGUID, string>();
                foreach(TransportLayer.TWalletType walletType in walletTypes)
                {
                    walletNameDictionary.Add(new BLBaseGUID(walletType.guid), walletType.shortName);
                }
            }
        }

        /// <summary>
        /// Unknown ids raise TorsatraException rather than returning null, so callers can
        /// dereference the result directly.
        /// </summary>
        private CurrencyFormat GetCurrencyFormat(BLBaseGUID currencyId)
        {
            if(currencyFormatsDictionary.ContainsKey(currencyId))
            {
                return currencyFormatsDictionary[currencyId];
            }

            throw new TorsatraException("Unable to find currency format. Unknown currencyId : " + currencyId);
        }

        public string GetCurrencyCode(BLBaseGUID currencyId)
        {
            CurrencyFormat format = GetCurrencyFormat(currencyId);
            return format.CurrencyCode;
        }

        /// <summary>
        /// Builds a fresh copy mapping every currency GUID to its code, so callers can change the
        /// result without touching the provider's table.
        /// </summary>
        public IDictionary<BLBaseGUID, string> GetCurrencyCodes()
        {
            IDictionary<BLBaseGUID, string> result = new Dictionary<BLBaseGUID, string>(currencyFormatsDictionary.Count);
            foreach(KeyValuePair<BLBaseGUID, CurrencyFormat> pair in currencyFormatsDictionary)
            {
                result.Add(pair.Key, pair.Value.CurrencyCode);
            }

            return result;
        }

        /// <summary>
        /// Checks pocket and wallet in turn so that the exception message names whichever key was
        /// missing.
        /// </summary>
        public WalletFormat GetWalletFormat(PocketType? pocketType, BLBaseGUID walletId)
        {
            if(pocketType == null)
            {
                throw new ArgumentNullException(nameof(pocketType));
            }

            if(!walletFormatsDictionary.ContainsKey(pocketType.GetValueOrDefault()))
            {
                throw new TorsatraException("Unable to find wallet format. Unknown pocketId : " + pocketType);
            }

            if(!walletFormatsDictionary[pocketType].ContainsKey(walletId))
            {
                throw new TorsatraException("Unable to find wallet format. Unknown walletId : " + walletId);
            }

            return walletFormatsDictionary[pocketType][walletId];
        }

        /// <summary>
        /// Returns the wallet type's short name. A null or empty GUID gives an empty string instead
        /// of an error.
        /// </summary>
        public string GetWalletCurrencyCode(BLBaseGUID walletId)
        {
            if(Equals(walletId, BLBaseGUID.EmptyGuid) || walletId == null)
            {
                return string.Empty;
            }
        
            if(walletNameDictionary.ContainsKey(walletId))
            {
                return walletNameDictionary[walletId];
            }

            throw new TorsatraException("Unable to find wallet type. Unknown walletId : " + walletId);
        }

        /// <summary>
        /// Joins the wallet type's short name with the pocket-specific suffix; for example, a short
        /// name "USD" and a suffix "x" give "USDx".
        /// </summary>
        public string GetPocketWalletCurrencyCode(PocketType? pocketType, BLBaseGUID walletId)
        {
            if(walletId == null || Equals(walletId, BLBaseGUID.EmptyGuid))
            {
                return string.Empty;
            }

            string walletCurrencyCode = GetWalletCurrencyCode(walletId);
            WalletFormat walletFormat = GetWalletFormat(pocketType, walletId);

            return walletCurrencyCode + walletFormat.Suffix;
        }

        #region IFormatProvider Members

        /// <summary>
        /// Only ICustomFormatter requests get this instance, which is what makes string.Format call
        /// Format below.
        /// </summary>
        public object GetFormat(Type formatType)
        {
            if(formatType == typeof(ICustomFormatter)) return this;
            return null;
        }

        #endregion

        #region ICustomFormatter Members

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // Returning null makes string.Format fall back to the argument's own formatting. This
            // happens for non-money arguments and for providers other than this instance.
            if(!(arg is IMoney) || !Equals(formatProvider)) return null;
            if(string.IsNullOrEmpty(format)) format = "G";
            IMoney money = (IMoney) arg;

            // The format string is matched case-insensitively; an empty one means "G", and any
            // other letter throws.
            switch(format.ToUpper())
            {
                case "G":
                    return FormatGeneral(money);
                case "C":
                    return FormatCurrencyCode(money);
                default:
                    throw new TorsatraException("Unknown format " + format);
            }
        }

        /// <summary>
        /// With a symbol present, the sign is written before the symbol and the digits are
        /// formatted from the absolute value. For example, in an en-US culture, -1234.5 with symbol
        /// "$", symbol first, no space, two digits and an empty suffix gives "-" + "$1,234.50".
        /// Without the split, the sign would fall between the symbol and the digits.
        /// </summary>
        private string FormatGeneral(IMoney money)
        {
            if(money is RsAmount)
            {
                RsAmount rs = (RsAmount) money;
                string formattedDecimal = FormatDecimal(rs.Value);
                return string.IsNullOrEmpty(rs.CurrencyIsoCode)
                    ? formattedDecimal
                    : string.Format("{0} {1}", formattedDecimal, rs.CurrencyIsoCode);
            }

            BLBaseGUID moneyType = (BLBaseGUID) money.MoneyType;
            // Money with no concrete wallet or currency is shown as a bare number, and a zero
            // value becomes an empty string.
            if(moneyType == null || Equals(moneyType, BLBaseGUID.EmptyGuid) || Equals(moneyType, Money.ANY_WALLET))
            {
                return FormatDecimal(money.Value, true, false);
            }

            bool extendedPrecision = false;
            IMoneyFormat moneyFormat;
            
            switch(money)
            {
                // Only Money values can ask for extended precision; currency amounts always use
                // their format's own digit count.
                case Money moneyValue:
                    moneyFormat = GetWalletFormat(moneyValue.Pocket, moneyType);
                    extendedPrecision = moneyValue.ExtendedPrecision;
                    break;
                case CurrencyMoney _:
                    moneyFormat = GetCurrencyFormat(moneyType);
                    break;
                default:
                    throw new TorsatraException("Unsupported type " + money.GetType());
            }

            string currencySign = moneyFormat.Symbol;
            // A format without a symbol yields just the number, and its suffix is not appended.
            if(currencySign == null)
            {
                return FormatDecimal(money.Value, false, extendedPrecision, moneyFormat.FractionDigitsForShow);
            }

            string format = moneyFormat.SpaceRequired ? "{0} {1}" : "{0}{1}";
            string sign = string.Empty;
            if(money.Value < 0)
            {
                sign = "-";
            }

            string shortValue = FormatDecimal(Math.Abs(money.Value), false, extendedPrecision,
                moneyFormat.FractionDigitsForShow);
            sign += moneyFormat.SymbolPrecedesAmount
                ? string.Format(format, currencySign, shortValue)
                : string.Format(format, shortValue, currencySign);

            return sign + moneyFormat.Suffix;
        }

        /// <summary>
        /// Entry point for callers inside the assembly. It never blanks out zero and uses two
        /// digits unless extended precision or the global setting asks for four.
        /// </summary>
        internal static string FormatDecimal(decimal value, bool extendedPrecision = false)
        {
            return FormatDecimal(value, false, extendedPrecision);
        }

        /// <summary>
        /// Precision is four when the global setting or the caller asks for it, and otherwise the
        /// format's digit count. The value is passed through NumericUtils.TruncateDecimalPlaces at
        /// that precision, then printed with the culture-aware "n" format, so group separators
        /// appear and trailing zeros are padded.
        /// </summary>
        private static string FormatDecimal(decimal value, bool zeroAsEmpty, bool extendedPrecision,
            int fractionDigitsForShow = DEFAULT_PRECISION)
        {
            int precision = showAllDecimals || extendedPrecision
                ? EXTENDED_PRECISION
                : fractionDigitsForShow;
            value = NumericUtils.TruncateDecimalPlaces(value, precision);
            if(value == 0 && zeroAsEmpty) return string.Empty;
            string format = string.Format("n{0}", precision);
            return value.ToString(format);
        }

        /// <summary>
        /// Produces the code part of the "C" format. Money with a pocket gets the wallet short name
        /// plus the pocket suffix, and Money without a pocket gets the short name alone.
        /// </summary>
        public string FormatCurrencyCode(IMoney money)
        {
            if(money is RsAmount)
            {
                RsAmount rs = (RsAmount) money;
                return rs.CurrencyIsoCode;
            }

            BLBaseGUID moneyType = (BLBaseGUID) money.MoneyType;
            if(moneyType == null || Equals(moneyType, BLBaseGUID.EmptyGuid) || Equals(moneyType, Money.ANY_WALLET))
            {
                return string.Empty;
            }

            switch(money)
            {
                case Money moneyValue:
                    PocketType? pocketType = moneyValue.Pocket;
                    return pocketType == null 
                        ? GetWalletCurrencyCode(moneyType) 
                        : GetPocketWalletCurrencyCode(pocketType, moneyType);
                case CurrencyMoney _:
                    return GetCurrencyCode(moneyType);
                default:
                    throw new TorsatraException("Unsupported type " + money.GetType());
            }
        }

        /// <summary>
        /// Only Money with a concrete wallet GUID has a pocket suffix. RsAmount, CurrencyMoney and
        /// money with no concrete type give an empty string.
        /// </summary>
        public string FormatPocketCode(IMoney money)
        {
            if(money is RsAmount)
            {
                return string.Empty;
            }

            if(money is CurrencyMoney)
            {
                return string.Empty;
            }

            BLBaseGUID moneyType = (BLBaseGUID) money.MoneyType;
            if(moneyType == null || Equals(moneyType, BLBaseGUID.EmptyGuid) || Equals(moneyType, Money.ANY_WALLET))
            {
                return string.Empty;
            }

            if(money is Money moneyValue)
            {
                PocketType? pocketValue = moneyValue.Pocket;
                return GetWalletSuffix(pocketValue, moneyType);
            }

            throw new TorsatraException("Unsupported type " + money.GetType());
        }

        #endregion

        /// <summary>
        /// Requires a known pocket and wallet, and throws like GetWalletFormat otherwise.
        /// </summary>
        private string GetWalletSuffix(PocketType? pocketType, BLBaseGUID walletId)
        {
            WalletFormat format = GetWalletFormat(pocketType, walletId);
            return format.Suffix;
        }
    }
}
