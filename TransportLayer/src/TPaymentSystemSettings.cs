/*
 * Full settings of one payment system: enabled state, deposit and withdrawal support, available
 * and enabled currencies, per-face settings, payment means limits, and email templates for
 * approved and failed deposits of agents and players. Each of the four template cases has the same
 * three fields: the chosen template GUID, a default template GUID and a TNamedEmailTemplate list
 * to choose from.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentSystemSettings: TBaseTransportObject {

  public TGuid agentDepositApprovedDefaultEmailTemplate;
  public TGuid agentDepositApprovedEmailTemplate;
  public TNamedEmailTemplate[] agentDepositApprovedEmailTemplatesList;
  public TGuid agentDepositFailedDefaultEmailTemplate;
  public TGuid agentDepositFailedEmailTemplate;
  public TNamedEmailTemplate[] agentDepositFailedEmailTemplatesList;
  public TGuid[] availableCurrencies;
  public bool depositsAreSupported;
  public bool enabled;
  public TGuid[] enabledCurrencies;
  public TPaymentSystemFaceSettings[] faceSettingsList;
  /// <summary>
  /// Sent alongside the failed-deposit template fields, which exist on this type whatever its
  /// value.
  /// </summary>
  public bool failedDepositEmailTemplatesAreNotSupported;
  public TPaymentMeansLimits paymentMeansLimits;
  public TGuid paymentSystemGuid;
  public string paymentSystemName;
  public TGuid playerDepositApprovedDefaultEmailTemplate;
  public TGuid playerDepositApprovedEmailTemplate;
  public TNamedEmailTemplate[] playerDepositApprovedEmailTemplatesList;
  public TGuid playerDepositFailedDefaultEmailTemplate;
  public TGuid playerDepositFailedEmailTemplate;
  public TNamedEmailTemplate[] playerDepositFailedEmailTemplatesList;
  public bool withdrawalsAreSupported;

}
}
