/*
 * Collects the parameters for creating a batch of prepaid cards and converts them into a
 * TCreatePrepaidCardsArgs. The constructor seeds the expiration year from the current UTC date and
 * loads the month selector from the DYID_MONTHS dictionary. Year, quantity and the
 * empty-expiration flag are read/write properties, while currency, export flag, nominal price and
 * series are set through separate setter methods. CreateTransport includes the expiration year and
 * month only when EmptyExpirationDate is false, which it is not by default.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using System;

    internal class BLCreatePrepaidCardsArgs : ITransportable<TCreatePrepaidCardsArgs>
	{
		private BLBaseGUID currencyId;

		private readonly TypesSelector month;

		private int year;

		/// <summary>
		/// Stays false unless SetExportToFile changes it.
		/// </summary>
		private bool exportToFile = false;

		/// <summary>
		/// Readonly and never reassigned, so every transport built here asks the server to extend a
		/// series that already exists.
		/// </summary>
		private readonly bool extendSeriesIfExists = true;

		private Money nominalPrice;

		/// <summary>
		/// Defaults to one card; the setter accepts any int without a range check.
		/// </summary>
		private int quantity = 1;

		private string series;

		/// <summary>
		/// Defaults to true, which keeps the expiration year and month out of the transport until
		/// the caller clears it.
		/// </summary>
		private bool emptyExpirationDate = true;

		public BLCreatePrepaidCardsArgs(IServer server)
		{
			// The year starts at the current UTC year; only the year is taken from this date, not
			// the month.
			DateTime utcToday = TimeZoneManager.Instance.GetUtcToday();
			this.year = utcToday.Year;
			this.month = TLConverter.GetTypesSelector("DYID_MONTHS", server, true);
		}

		public int Year
		{
			get
			{
				return this.year;
			}
			set
			{
				this.year = value;
			}
		}

		public int Quantity
		{
			get
			{
				return this.quantity;
			}
			set
			{
				this.quantity = value;
			}
		}

		public bool EmptyExpirationDate
		{
			get
			{
				return this.emptyExpirationDate;
			}
			set
			{
				this.emptyExpirationDate = value;
			}
		}

		public void SetCurrencyId(BLBaseGUID newCurrencyId)
		{
			this.currencyId = newCurrencyId;
		}

		public TypesSelector Month
		{
			get
			{
				return this.month;
			}
		}

		public void SetExportToFile(bool newExportToFile)
		{
			this.exportToFile = newExportToFile;
		}

		public void SetNominalPrice(Money newNominalPrice)
		{
			this.nominalPrice = newNominalPrice;
		}

		public void SetSeries(string newSeries)
		{
			this.series = newSeries;
		}

		public TCreatePrepaidCardsArgs CreateTransport()
		{
			TCreatePrepaidCardsArgs tcreatePrepaidCardsArgs = new TCreatePrepaidCardsArgs
			{
				currency = TLConverter.PrepareGuid(this.currencyId)
			};
			// With EmptyExpirationDate true, this block is skipped and the two expiration fields
			// are not set here; otherwise the year is sent as given and the month as the
			// selector's chosen value.
			if (!this.emptyExpirationDate)
			{
				tcreatePrepaidCardsArgs.expirationYear = new int?(this.year);
				tcreatePrepaidCardsArgs.expirationMonth = TLConverter.PrepareSelected(this.month);
			}
			tcreatePrepaidCardsArgs.exportToFile = this.exportToFile;
			tcreatePrepaidCardsArgs.extendSeriesIfExists = this.extendSeriesIfExists;
			tcreatePrepaidCardsArgs.nominalPrice = TLConverter.PrepareMoney(this.nominalPrice);
			tcreatePrepaidCardsArgs.quantity = this.quantity;
			tcreatePrepaidCardsArgs.series = TLConverter.PrepareString(this.series);
			return tcreatePrepaidCardsArgs;
		}
	}
}
