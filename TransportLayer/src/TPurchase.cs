/*
 * Identifiable purchase: nullable date, face, player, status, product and price types, and general
 * and purchase properties for both product and price, held as base types so any subtype fits.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPurchase: TIdentifiableTransportObject {

  public DateTime? date;
  public string face;
  public TPublicUserInfo player;
  public TPriceGeneralProperties priceGeneralProperties;
  public TPricePurchaseProperties pricePurchaseProperties;
  public TGuid priceType;
  public TProductGeneralProperties productGeneralProperties;
  public TProductPurchaseProperties productPurchaseProperties;
  public TGuid productType;
  public TGuid status;

}
}
