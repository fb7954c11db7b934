/*
 * Wraps the transport's blacklist type codes as BLBaseGUID values and separates the country type
 * from the four types tied to a player's details.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  public class BLBlackListTypes {
    private readonly BLBaseGUID country;
    /// <summary>
    /// Holds address, email, full name and phone. Country is kept apart, so IsPlayerGroup returns
    /// false for it.
    /// </summary>
    private readonly ICollection<BLBaseGUID> playerGroup = new System.Collections.ObjectModel.Collection<BLBaseGUID>();

    public BLBlackListTypes( TBlackListTypes transport ) {
      country = new BLBaseGUID( 0, transport.COUNTRY );
      playerGroup.Add( new BLBaseGUID( 0, transport.ADDRESS ) );
      playerGroup.Add( new BLBaseGUID( 0, transport.EMAIL ) );
      playerGroup.Add( new BLBaseGUID( 0, transport.FULLNAME ) );
      playerGroup.Add( new BLBaseGUID( 0, transport.PHONE ) );
    }

    public BLBaseGUID Country { get { return country; } }
    /// <summary>
    /// Uses the collection's default equality, so a match depends on how BLBaseGUID compares.
    /// </summary>
    public bool IsPlayerGroup( BLBaseGUID type ) { return playerGroup.Contains( type ); }
  }
}
