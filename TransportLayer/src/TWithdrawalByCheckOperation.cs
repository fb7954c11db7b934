/*
 * Identifiable check withdrawal: amount with a currency string, bank, account and branch details,
 * merchant account number and external id, personal number, payment means number, nullable remit
 * date, status, track id, and the personal data of the player, agent and webmaster.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TWithdrawalByCheckOperation: TIdentifiableTransportObject {

  public string accountBranchName;
  public string accountType;
  public TAgentPersonal agent;
  public TMoney amount;
  /// <summary>
  /// A string, unlike the currency GUIDs used by the other transport types.
  /// </summary>
  public string amountCurrency;
  public string bankName;
  public string merchantAccountNumber;
  public string merchantExtId;
  public string nameOnAccount;
  public string paymentMeansNumber;
  public string personalNumber;
  public TPlayerPersonal player;
  public DateTime? remitDate;
  public TGuid status;
  public TGuid trackId;
  public TWebmasterPersonal webmaster;
}
}
