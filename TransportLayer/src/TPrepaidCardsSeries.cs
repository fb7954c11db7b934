/*
 * Summary of one card series: series, agent, nullable creation date, nominal price, cards in
 * series and counts of active, inactive, cancelled and utilized cards.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPrepaidCardsSeries: TBaseTransportObject {

  public int activeCards;

  public TUser agent;

  public int cancelledCards;

  public string cardSeries;

  public int cardsInSeries;

  public DateTime? creationDate;

  public int inactiveCards;

  public TCurrencyMoney nominalPrice;

  public int utilizedCards;

}
}
