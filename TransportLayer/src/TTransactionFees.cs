/*
 * Bundles fee rules with their payment systems and a nullable modification date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TTransactionFees: TBaseTransportObject {

  public TTransactionFee[] fees;

  public DateTime? modificationDate;

  public TTransactionFeePaymentSystem[] paymentSystems;

}
}
