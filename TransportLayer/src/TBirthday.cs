/*
 * Stores a birthday as three separate ints for day, month and year, with no validation here.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TBirthday: TBaseTransportObject {

  public int day;

  public int month;

  public int year;

}
}
