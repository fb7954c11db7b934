/*
 * Opens the payment system settings editor: it fills a shared bean with session data, the currency
 * dictionary and the licensed features, shows the form, and then loads the settings
 * asynchronously. The bean's handlers call back into this class to save or to open the deposit
 * limit and player fee editors. On save, the chosen e-mail templates are written into the settings
 * before they are sent. If the server reports a missing template, that template is removed from
 * its picker and the picker falls back to the type's default. The file also wraps transport
 * properties and converts property type GUIDs to enum values.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Application = System.Windows.Application;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
  internal class EditPaymentSystemSettingsActionLogic
  {
    private readonly IServer server;

    private readonly PaymentSystemSettingsBean bean;

    private readonly BLBaseGUID paymentSystemId;

    /// <summary>
    /// Assigned in Call and read later by HandleLogicError, so Call must run before any save error
    /// is handled.
    /// </summary>
    private BLSessionData sessionData;

    private const string EMAIL_TEMPLATE_DOES_NOT_EXISTS =
      "Specified template for '{0}' notification does not exists (probably deleted).\n" +
      "Please select another template.";

    public EditPaymentSystemSettingsActionLogic(BLBaseGUID paymentSystemId, IServer server)
    {
      this.paymentSystemId = paymentSystemId;
      this.server = server;

      // The bean's handlers are bound to this instance's private methods, so the form can save or
      // navigate through the bean alone.
      bean = new PaymentSystemSettingsBean
      {
        PaymentSystemId = paymentSystemId,
        ViewDepositLimits = ViewDepositLimits,
        ViewFeesFromPlayers = ViewFeesFromPlayers,
        Save = Save
      };
    }

    public void Call()
    {
      sessionData = SessionDataCache.Instance[server];

      bean.PaymentSystems = sessionData.PaymentSystems;

      bean.CurrenciesDictionary =
        AllDictionaries.Instance.GetDictionary("DYID_CURRENCY", server);

      // Only the features licensed for this server reach AvailableFeatures. Loading and saving
      // check this list, so e-mail template pickers exist only when EMAIL_NOTIFICATION is present.
      FeatureKeys[] requiredFeaturesView =
      {
        FeatureKeys.AGENTS, FeatureKeys.DEPOSIT_LIMITS, FeatureKeys.TRANSACTION_FEES_FROM_USERS,
        FeatureKeys.EMAIL_NOTIFICATION
      };
      bean.AvailableFeatures = new List<FeatureKeys>();

      foreach (FeatureKeys featureKey in requiredFeaturesView)
      {
        if (FeatureManager.Instance.HasFeature(new Feature(featureKey), server, null))
        {
          bean.AvailableFeatures.Add(featureKey);
        }
      }

      bean.EmailTemplateTypes = sessionData.Constants.EmailTemplateTypes;

      // The form is shown before the settings arrive, and it learns the outcome through
      // bean.OnLoadCompleted.
      var paymentSystemSettingsForm = new PaymentSystemSettingsForm(bean);
      paymentSystemSettingsForm.Show();

      SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PAYMENT_SYSTEM_SETTINGS_FOR_EDIT, server,
        new object[]
        {
          paymentSystemId
        },
        typeof(BLPaymentSystemSettings),
        LoadingCompleted);
    }

    /// <summary>
    /// Fills the bean only when loading succeeded, but always reports the success flag to the form.
    /// </summary>
    private void LoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
    {
      if (eventArgs.IsLoaded)
      {
        // First() throws if the reply holds no objects.
        BLPaymentSystemSettings row = eventArgs.Objects.Cast<BLPaymentSystemSettings>().First();
        bean.Settings = row;

        IDictionary<BLBaseGUID, BLPaymentSystemTemplatesInfo> paymentSystemTemplatesInfos =
          row.PaymentSystemTemplatesInfos;

        // Without template infos or the e-mail feature, MessageTemplatesViewModels is never
        // assigned.
        if (paymentSystemTemplatesInfos.Any() &&
            bean.AvailableFeatures.Contains(FeatureKeys.EMAIL_NOTIFICATION))
        {
          // Pickers are keyed by the same GUIDs as the template infos, which is what Save and
          // HandleLogicError use for their lookups.
          bean.MessageTemplatesViewModels = new Dictionary<BLBaseGUID, MessageTemplatesViewModel>(paymentSystemTemplatesInfos.Count);

          foreach (var keyValue in paymentSystemTemplatesInfos)
          {
            MessageTemplateNavigationService navigationService =
              new MessageTemplateNavigationService(keyValue.Key, server);
            BLPaymentSystemTemplatesInfo paymentSystemTemplatesInfo = keyValue.Value;

            var templatesViewModel = new MessageTemplatesViewModel(navigationService)
            {
              Items = ComboUtils.GetGuidItemViewModels(paymentSystemTemplatesInfo.AllTemplates)
            };

            // A stored template is preselected only if it is still among all the templates, so a
            // deleted template leaves the picker without a selection.
            if (paymentSystemTemplatesInfo.TemplateId != null && paymentSystemTemplatesInfo.AllTemplates
              .ContainsKey(paymentSystemTemplatesInfo.TemplateId))
            {
              templatesViewModel.SelectedKey = paymentSystemTemplatesInfo.TemplateId;
            }

            bean.MessageTemplatesViewModels.Add(keyValue.Key, templatesViewModel);
          }
        }

        // Non-default faces keep only a copy here, keyed by Face. A later face with the same Face
        // replaces an earlier one, and if several are default, the last one wins.
        bean.BaseFaceSettingsDictionary = new Dictionary<string, BLPaymentSystemFaceSettings>();

        foreach (BLPaymentSystemFaceSettings faceSetting in row.FaceSettingsList)
        {
          // The copy is the baseline for change detection and undo. The loaded object stays in
          // row.FaceSettingsList and is the one that gets edited.
          var baseFaceSetting = new BLPaymentSystemFaceSettings(faceSetting);
          if (baseFaceSetting.IsDefault)
          {
            bean.DefaultFaceSettings = faceSetting;
            bean.BaseDefaultFaceSettings = baseFaceSetting;
          }
          else
          {
            bean.BaseFaceSettingsDictionary[baseFaceSetting.Face] = baseFaceSetting;
          }
        }
      }

      bean.OnLoadCompleted?.Invoke(eventArgs.IsLoaded);
    }

    private void Save()
    {
      BLPaymentSystemSettings row = bean.Settings;

      // Selections are copied back only under the same feature check used when the pickers were
      // built. Each template info key has a picker under that key.
      if (row.DepositsAreSupported && bean.AvailableFeatures.Contains(FeatureKeys.EMAIL_NOTIFICATION))
      {
        foreach (var keyValue in row.PaymentSystemTemplatesInfos)
        {
          keyValue.Value.TemplateId = bean.MessageTemplatesViewModels[keyValue.Key].SelectedKey;
        }
      }

      // The settings are sent in transport form, and the reply is typed as
      // BLPaymentSystemSettingsRow.
      SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PAYMENT_SYSTEM_SETTINGS, server, new object[]
        {
          row.CreateTransport()
        },
        typeof(BLPaymentSystemSettingsRow),
        SavingCompleted);
    }

    /// <summary>
    /// Only the first logic error is handled. Any code other than a missing template shows the
    /// generic server message.
    /// </summary>
    private void HandleLogicError(IReadOnlyList<BLLogicError> logicErrors)
    {
      var logicError = logicErrors.First();
      if (logicError.Code != "EMAIL_TEMPLATE_DOES_NOT_EXIST")
      {
        MessageHelper.ShowErrorMessage(
          ServerLogicErrors.GetMessage(logicError.Code));
        return;
      }

      // The first parameter must hold a TGuid; the cast throws otherwise.
      BLLogicErrorParameter parameters = logicError.Parameters.First();
      BLBaseGUID templateId = TLConverterBase.GetBaseGUID((TGuid)parameters.Value);

      BLBaseGUID templateTypeGUID = null;
      IDictionary<BLBaseGUID, MessageTemplatesViewModel> viewModels =
        bean.MessageTemplatesViewModels;

      // Stops at the first picker that lists the template. Its key is a template type, which is
      // used to find that type's default template and, below, its display name.
      foreach (var viewModelPair in viewModels)
      {
        GuidItemViewModel templateItem =
          viewModelPair.Value.Items.FirstOrDefault(item => item.Key.Equals(templateId));

        if (templateItem == null)
        {
          continue;
        }

        viewModelPair.Value.Items.Remove(templateItem);
        viewModelPair.Value.SelectedKey
          = bean.Settings.PaymentSystemTemplatesInfos[viewModelPair.Key].DefaultEmailTemplateId;

        templateTypeGUID = viewModelPair.Key;
        break;
      }

      if (templateTypeGUID == null)
      {
        // Reached only when no picker lists the reported template.
        throw new TorsatraException($"can't find template type for template id: {templateId}");
      }
      var emailTemplateTypes = sessionData.EmailTemplateTypes;

      MessageHelper.ShowErrorMessage(
        string.Format(EMAIL_TEMPLATE_DOES_NOT_EXISTS, emailTemplateTypes[templateTypeGUID]));
    }

    /// <summary>
    /// The form is notified first, whether or not errors came back. Error handling runs through the
    /// application dispatcher because it edits picker items and shows a message.
    /// </summary>
    private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
    {
      bean.OnSaveCompleted?.Invoke(eventArgs.IsLoaded);

      if (eventArgs.LogicErrors.Any())
      {
        Application.Current.Dispatcher.Invoke(() => { HandleLogicError(eventArgs.LogicErrors); });
      }
    }

    private void ViewDepositLimits()
    {
      new DepositLimitsActionLogic(
        bean.Settings.PaymentSystemId, null, null, server).Call();
    }

    private void ViewFeesFromPlayers()
    {
      // Uses the first entry of the operations dictionary as the operation; First() throws if the
      // dictionary is empty.
      BLBaseGUID operationId = AllDictionaries.Instance.GetDictionary("DYID_TRANSACTION_OPERATIONS", server).First().Key;

      new EditFeesActionLogic(bean.Settings.PaymentSystemId, operationId, server).Call();
    }
  }

  /// <summary>
  /// Converts the transport value type GUID into an enum using the session's property type
  /// constants.
  /// </summary>
  internal class PaymentSystemProperty
  {
    public PaymentSystemProperty(TPaymentSystemProperty property, IServer server)
    {
      Items = property.items;
      Name = property.name;
      Value = property.value;

      PaymentSystemPropertyTypeIds paymentSystemPropertyTypeIds = SessionDataCache.Instance[server].Constants.PaymentSystemPropertyTypes;
      ValueType = new PaymentSystemPropertyTypesEnumConverter(paymentSystemPropertyTypeIds).CreateEnum(TLConverterBase.GetBaseGUID(property.valueType));
    }

    /// <summary>
    /// The copy shares the same Items list reference, and Value can then change independently.
    /// </summary>
    public PaymentSystemProperty(PaymentSystemProperty paymentSystemProperty)
    {
      Items = paymentSystemProperty.Items;
      Name = paymentSystemProperty.Name;
      Value = paymentSystemProperty.Value;
      ValueType = paymentSystemProperty.ValueType;
    }

    public IReadOnlyList<string> Items { get; }

    public string Name { get; }

    public string Value { get; set; }

    public PaymentSystemPropertyType ValueType { get; }

    /// <summary>
    /// Only the name and value go back to the server; Items and ValueType are not sent.
    /// </summary>
    public TPaymentSystemProperty CreateTransport()
    {
      return new TPaymentSystemProperty
      {
        name = Name,
        value = Value,
      };
    }
  }

  /// <summary>
  /// Maps each of the four property types to the GUID given in the server constants.
  /// </summary>
  public class PaymentSystemPropertyTypesEnumConverter : GuidEnumConverter<PaymentSystemPropertyType>
  {
    public PaymentSystemPropertyTypesEnumConverter(PaymentSystemPropertyTypeIds propertyType) : base(
      new Dictionary<PaymentSystemPropertyType, BLBaseGUID>
      {
        [PaymentSystemPropertyType.ComboBox] = propertyType.ComboBox,
        [PaymentSystemPropertyType.String] = propertyType.String,
        [PaymentSystemPropertyType.Order] = propertyType.Order,
        [PaymentSystemPropertyType.MultilineString] = propertyType.MultilineString
      })
    {
    }
  }
}
