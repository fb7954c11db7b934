/*
 * Shared logic behind the payment-means form. The constructor builds a PaymentMeansBean and wires
 * its loading and save callbacks back into this class. OpenForm shows the form and, when not
 * creating, loads the property descriptions for the selected type. The loaded descriptions become
 * display rows, which subclasses react to in UpdateAfterLoadProperties. Saving turns the rows into
 * key/value pairs and passes them to the subclass's SaveMethod. It then raises AfterCreate on the
 * UI dispatcher and the bean's OnSaveComplete.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
	internal abstract class BasePaymentMeansActionLogic
	{
		/// <summary>
		/// When set, it receives the type, Guid and number of the first saved item. It is skipped
		/// when null.
		/// </summary>
		public Action<BLBaseGUID, BLBaseGUID, string> AfterCreate;

		private readonly IServer server;
		protected readonly PaymentMeansRepository repository;

		protected readonly PaymentMeansBean bean;
		protected readonly BLConstants constants;
		protected readonly ServerDictionaries dictionaries;

		/// <summary>
		/// Not assigned in this class; OpenForm uses it without a null check, so it has to be set
		/// before Call.
		/// </summary>
		protected PaymentMeansForm form;

		protected abstract void UpdateAfterLoadProperties();

		protected abstract Task<AsyncCallEventArgs> SaveMethod(
			IEnumerable<BLPaymentMeansProperty> paymentMeansProperties);

		protected BasePaymentMeansActionLogic(PaymentMeansRepository repository, IServer server)
		{
			this.server = server;
			this.repository = repository;

			BLSessionData sessionData = SessionDataCache.Instance[server];

			constants = sessionData.Constants;
			dictionaries = AllDictionaries.Instance.GetDictionaries(server);
			bean = new PaymentMeansBean
			{
				Server = server,
				OnPaymentMeanPropertiesLoading = PaymentMeanPropertiesLoading,
				OnSave = OnSave
			};
		}

		/// <summary>
		/// An async void wrapper so the bean can trigger a reload through a plain callback. Errors
		/// are passed to MessageHelper rather than being lost.
		/// </summary>
		private async void PaymentMeanPropertiesLoading()
		{
			try
			{
				await OnPaymentMeanPropertiesLoading();
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

		/// <summary>
		/// Exceptions from OpenForm, including a null form, are caught here and reported through
		/// MessageHelper.ProcessError.
		/// </summary>
		public async void Call()
		{
			try
			{
				await OpenForm();
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

		protected async Task OpenForm()
		{
			form.SetGuiConvertersFactory(new ReportGUIConvertersFactory());
			form.Show();

			// In create mode no properties are loaded here; loading is left to the bean's
			// OnPaymentMeanPropertiesLoading callback.
			if (!bean.IsCreate)
				await OnPaymentMeanPropertiesLoading();
		}

		private async Task OnPaymentMeanPropertiesLoading()
		{
			AsyncCallEventArgs eventArgs = await repository.GetPaymentMeansPropertiesByType(bean.SelectedType);
			OnPaymentMeansPropertiesLoad(eventArgs);
		}

		private void OnPaymentMeansPropertiesLoad(AsyncCallEventArgs obj)
		{
			// If the load did not succeed, the existing bean properties are kept and
			// UpdateAfterLoadProperties is not called.
			if (!obj.IsLoaded)
				return;

			var paymentMeansPropertiesDescriptions = obj.Objects.Cast<BLPaymentMeansPropertyDescription>().ToList();
			bean.Properties = GetListItemProperties(paymentMeansPropertiesDescriptions);
			UpdateAfterLoadProperties();
		}

		/// <summary>
		/// Only the first Major and first Minor rows get HasMargin. When editing, PmNumber rows are
		/// hidden, and in read-only edit the SecureId row is removed. For example, a read-only view
		/// with one SecureId row returns the list minus that row.
		/// </summary>
		private List<ListItemProperty> GetListItemProperties(
			IEnumerable<BLPaymentMeansPropertyDescription> descriptions)
		{
			BLPaymentMeansPropertyTypes propertyTypes = constants.PaymentMeansPropertyTypes;
			List<ListItemProperty> properties = descriptions
				.Select(desc => new ListItemProperty(desc, propertyTypes, server))
				.ToList();

			BLPaymentMeansPropertyCategories categories = constants.PaymentMeansPropertyCategories;
			ListItemProperty commonProperty = properties
				.FirstOrDefault(prop => prop.Category.Equals(categories.Major));

			if (commonProperty != null)
				commonProperty.HasMargin = true;

			ListItemProperty secondCommonProperty = properties
				.FirstOrDefault(prop => prop.Category.Equals(categories.Minor));

			if (secondCommonProperty != null)
				secondCommonProperty.HasMargin = true;

			if (!bean.IsCreate)
			{
				properties.Where(property => property.Category.Equals(categories.PmNumber))
					.ToList()
					.ForEach(number => number.IsHidden = true);

				bool hasSecureId = properties.Any(item => item.Category.Equals(categories.SecureId));

				if (bean.IsReadOnly && hasSecureId)
				{
					// Single throws if more than one SecureId row exists; the Any check above only
					// rules out zero.
					ListItemProperty secureIDProperty = properties.Single(property => property.Category.Equals(categories.SecureId));
					properties.Remove(secureIDProperty);
				}
			}

			return properties;
		}

		private async void OnSave()
		{
			// The values are captured before the await, so edits made while the save is running
			// are not included.
			List<BLPaymentMeansProperty> propertyValues = bean.Properties
				.Select(property => new BLPaymentMeansProperty(property.Key, property.GetStringValue())).ToList();

			try
			{
				OnSaveComplete(await SaveMethod(propertyValues));
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

		private void OnSaveComplete(AsyncCallEventArgs obj)
		{
			if (!obj.IsLoaded)
				return;

			if (AfterCreate != null)
			{
				// First throws on an empty result. That exception propagates to OnSave's catch and
				// is reported there.
				BLPaymentMeansListItem pmInfo = obj.Objects.Cast<BLPaymentMeansListItem>().First();

				// Dispatcher.Invoke runs AfterCreate on the WPF UI thread, whichever thread
				// resumed the save.
				System.Windows.Application.Current.Dispatcher.Invoke(AfterCreate,
					pmInfo.PaymentMeansType, pmInfo.Guid, pmInfo.Number);
			}
			// Runs whether or not AfterCreate is set, but only after a successful save.
			bean.OnSaveComplete?.Invoke();
		}
	}
}
