/*
 * Read-only view of a game's weight table, built from a TWeightTable as the game name plus a map
 * from parameter GUID to value string.
 */
using System.Collections;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    public class BLWeightTable
    {
        public BLWeightTable( TWeightTable transport )
        {
            gameName = transport.gameName;
            foreach ( var weightItem in transport.parameters )
            {
                // Items with a null GUID are skipped, and only the first item for a given GUID is
                // kept: two items with GUID A and values "1" and "2" leave A mapped to "1".
                if (weightItem.guid != null && !weightTableItems.ContainsKey( new BLBaseGUID( weightItem.guid ) ) )
                    weightTableItems.Add( new BLBaseGUID(weightItem.guid ), weightItem.value );
            }
        }
        
        private readonly string gameName;
        public string GameName
        {
            get { return gameName; }
        }

        private readonly IDictionary<BLBaseGUID, string> weightTableItems = new Dictionary<BLBaseGUID, string>();
        public IDictionary<BLBaseGUID, string> WeightTableItems
        {
            get { return weightTableItems; }
        }

        /// <summary>
        /// Scans every pair with Equals rather than using a dictionary lookup, and returns a new
        /// DictionaryItem for the first match, or null when the key is absent.
        /// </summary>
        public DictionaryItem<BLBaseGUID, string> GetItem( BLBaseGUID key )
        {
            foreach ( var pair in WeightTableItems )
            {
                if ( pair.Key.Equals( key ) )
                    return new DictionaryItem<BLBaseGUID, string>( pair.Key, pair.Value );
            }
            return null;
        }
    }
}
