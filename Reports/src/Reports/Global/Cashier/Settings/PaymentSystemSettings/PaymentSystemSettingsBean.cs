/*
 * Holds the state shared by the settings form and its action logic: callbacks, loaded settings,
 * pickers and baseline copies of the face settings. Change detection compares each live face with
 * its baseline. A non-default face is not counted as changed where it merely follows the default.
 * Editing a default value is pushed to every face still tracking it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
  internal class PaymentSystemSettingsBean
  {
    public SimpleHandler Save;

    public SimpleHandler ViewDepositLimits;

    public SimpleHandler ViewFeesFromPlayers;

    public BoolHandler OnSaveCompleted;

    public BoolHandler OnLoadCompleted;

    public BLPaymentSystemSettings Settings { get; set; }

    public BLBaseGUID PaymentSystemId { get; set; }

    public BLPaymentSystemFaceSettings DefaultFaceSettings { get; set; }

    public IDictionary<string, BLPaymentSystemFaceSettings> BaseFaceSettingsDictionary { get; set; }

    public BLPaymentSystemFaceSettings BaseDefaultFaceSettings { private get; set; }

    public IDictionary<BLBaseGUID, string> CurrenciesDictionary { get; set; }

    public ICollection<FeatureKeys> AvailableFeatures { get; set; }

    public IDictionary<BLBaseGUID, MessageTemplatesViewModel> MessageTemplatesViewModels { get; set; }

    public IDictionary<BLBaseGUID, BLPaymentSystem> PaymentSystems { get; set; }

    public BLEmailTemplateTypes EmailTemplateTypes { get; set; }

    public bool HasChanges(BLPaymentSystemFaceSettings faceSettings)
    {
      return faceSettings.Properties.Any(property => HasChanges(faceSettings, property.Key));
    }

    /// <summary>
    /// For example, the baseline default and a face's baseline are both "A", and the default is
    /// edited to "B" and pushed to the face. The face differs from its baseline, but it equals the
    /// default and its baseline equaled the baseline default, so the result is false.
    /// </summary>
    public bool HasChanges(BLPaymentSystemFaceSettings faceSettings, string propertyName)
    {
      return
        HasChangesWithDefaultChanges(faceSettings, propertyName) &&
        (faceSettings.IsDefault ||
         !IsDefault(faceSettings, propertyName) ||
         !IsBaseDefault(faceSettings, propertyName));
    }

    private bool HasChangesWithDefaultChanges(BLPaymentSystemFaceSettings faceSettings, string propertyName)
    {
      // The default face is compared with its own baseline, and other faces with the baseline of
      // their Face. A Face missing from the dictionary throws.
      BLPaymentSystemFaceSettings baseFaceSettings = faceSettings.IsDefault
        ? BaseDefaultFaceSettings
        : BaseFaceSettingsDictionary[faceSettings.Face];
      return !baseFaceSettings.EqualsPropertyValue(faceSettings.Properties[propertyName]);
    }

    public bool IsDefault(BLPaymentSystemFaceSettings faceSettings)
    {
      return faceSettings.Properties.All(property => DefaultFaceSettings.EqualsPropertyValue(property.Value));
    }

    public bool IsDefault(BLPaymentSystemFaceSettings faceSettings, string propertyName)
    {
      return DefaultFaceSettings.EqualsPropertyValue(faceSettings.Properties[propertyName]);
    }

    private bool IsBaseDefault(BLPaymentSystemFaceSettings faceSettings, string propertyName)
    {
      if (faceSettings.IsDefault)
      {
        return true;
      }
      BLPaymentSystemFaceSettings baseFaceSettings = BaseFaceSettingsDictionary[faceSettings.Face];
      return BaseDefaultFaceSettings.EqualsPropertyValue(baseFaceSettings.Properties[propertyName]);
    }

    /// <summary>
    /// A face is updated only if it currently equals the default and its baseline equaled the
    /// baseline default. The default changes last because the checks compare against its current
    /// value; changing it first would make no face match.
    /// </summary>
    public void SetDefaultProperty(string propertyName, string propertyValue)
    {
      foreach (BLPaymentSystemFaceSettings faceSettings in Settings.FaceSettingsList)
      {
        if (ReferenceEquals(faceSettings, DefaultFaceSettings) || !IsDefault(faceSettings, propertyName) ||
            !IsBaseDefault(faceSettings, propertyName))
        {
          continue;
        }
        faceSettings.ChangePropertyValue(propertyName, propertyValue);
      }

      DefaultFaceSettings.ChangePropertyValue(propertyName, propertyValue);
    }

    public void Undo(BLPaymentSystemFaceSettings faceSettings)
    {
      // Undoing the default goes through SetDefaultProperty, so the faces tracking it follow.
      // Other faces are restored from their own baseline.
      if (faceSettings.IsDefault)
      {
        foreach (var faceProperty in BaseDefaultFaceSettings.Properties)
        {
          SetDefaultProperty(faceProperty.Key, faceProperty.Value.Value);
        }
      }
      else
      {
        foreach (var faceProperty in BaseFaceSettingsDictionary[faceSettings.Face].Properties)
        {
          faceSettings.ChangePropertyValue(faceProperty.Key, faceProperty.Value.Value);
        }
      }
    }

    /// <summary>
    /// Copies every current default value onto the face, overwriting its own values.
    /// </summary>
    public void ResetToDefault(BLPaymentSystemFaceSettings faceSettings)
    {
      foreach (var faceProperty in DefaultFaceSettings.Properties)
      {
        faceSettings.ChangePropertyValue(faceProperty.Key, faceProperty.Value.Value);
      }
    }
  }
}
