/*
 * Fills a CurrenciesBean for one server: currency names from the DYID_CURRENCY dictionary, plus
 * the default currency, currency codes and format provider from the cached session data. It then
 * requests exchange rates from the server, stores them in the bean relative to the default
 * currency, and raises ExchangeRatesLoaded with whether the load succeeded. CallAsync can be
 * awaited, while Call is the fire-and-forget entry point.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies
{
	internal class CurrenciesActionLogic
	{
		private readonly IServer server;

		private readonly CurrenciesBean bean;

		public Action<bool> ExchangeRatesLoaded;

		public CurrenciesActionLogic(CurrenciesBean bean, IServer server)
		{
			this.server = server;
			this.bean = bean;
		}

		/// <summary>
		/// The bean fields are set synchronously before the rate request is awaited, so they are
		/// filled even when rate loading fails.
		/// </summary>
		public async Task CallAsync()
		{
			BLSessionData sessionData = SessionDataCache.Instance[server];
			IReadOnlyDictionary<BLBaseGUID, string> currency = AllDictionaries.Instance.GetDictionaries(server).GetDictionary("DYID_CURRENCY");
			bean.Currencies = currency.ToDictionary((KeyValuePair<BLBaseGUID, string> pair) => pair.Key, (KeyValuePair<BLBaseGUID, string> pair) => pair.Value);
			// Without a default currency in the session options, the first key of the currency
			// dictionary is used; an empty dictionary makes First throw.
			bean.DefaultCurrency = sessionData.Options.DefaultCurrencyId ?? bean.Currencies.Keys.First();
			bean.CurrencyCodes = sessionData.GetCurrencyCodes();
			bean.FormatProvider = sessionData.ServerFormatProvider;
			CurrencyExchangeRatesLoadingCompleted(await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CURRENCY_EXCHANGE_RATES_FOR_CALCULATION, server, typeof(BLCurrencyExchangeRate)));
		}

		/// <summary>
		/// An async void wrapper that nothing can await, so exceptions from CallAsync are caught
		/// here and reported through MessageHelper instead of escaping.
		/// </summary>
		public async void Call()
		{
			try
			{
				await CallAsync();
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

		private void CurrencyExchangeRatesLoadingCompleted(AsyncCallEventArgs result)
		{
			// On a failed load or an empty rate list, ExchangesDictionary keeps its previous
			// value, yet ExchangeRatesLoaded still fires with IsLoaded.
			if (result.IsLoaded && result.Objects.Count != 0)
			{
				IReadOnlyList<BLCurrencyExchangeRate> exchangeRatesList = result.Objects.Cast<BLCurrencyExchangeRate>().ToList();
				// The default currency is seeded with rate 1 so the server rates, keyed by each
				// rate's selected currency, read relative to it; Add throws on a repeated
				// currency, the default one included.
				bean.ExchangesDictionary = new Dictionary<BLBaseGUID, decimal>(exchangeRatesList.Count)
				{
					[bean.DefaultCurrency] = decimal.One
				};
				foreach (BLCurrencyExchangeRate item in exchangeRatesList)
				{
					bean.ExchangesDictionary.Add(item.Currency.Selected, item.Rate);
				}
			}
			ExchangeRatesLoaded?.Invoke(result.IsLoaded);
		}
	}
}
