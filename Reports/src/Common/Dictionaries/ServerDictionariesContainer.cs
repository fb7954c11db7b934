namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using BizLogic;
    using General;
    using TransportLayer;
    using Utils;

    /// <summary>
    /// Represents container for dictionaries which have been loaded from the server.
    /// </summary>
    [ExcludeFromCodeCoverage( Justification = "This is getter-only class, so both unit testing and citest do not make sense." )]
    public class ServerDictionariesContainer
    {
        private readonly IDictionary<string, IDictionary<BLBaseGUID, BLServerDictionaryRecord>> guidServerDictionaryRecords;
        private readonly IDictionary<string, IDictionary<string, BLServerDictionaryRecord>> stringServerDictionaryRecords;
 
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerDictionariesContainer"/> class.
        /// </summary>
        /// <param name="serverDictionaryRecords">Dictionary records array.</param>
        public ServerDictionariesContainer( TServerDictionaryRecord[] serverDictionaryRecords )
        {
            // Records that carry a GUID id are kept here, grouped by dictionary name; records with
            // only a string id go to the second map, so a record lives in exactly one of them.
            this.guidServerDictionaryRecords = new Dictionary<string, IDictionary<BLBaseGUID, BLServerDictionaryRecord>>();
            this.stringServerDictionaryRecords = new Dictionary<string, IDictionary<string, BLServerDictionaryRecord>>();
            foreach ( TServerDictionaryRecord serverDictionaryRecord in serverDictionaryRecords )
            {
                BLServerDictionaryRecord dictionaryRecord = new BLServerDictionaryRecord( serverDictionaryRecord );
                // A non-null Id wins over StringID, so a record that has both is reachable only by
                // its GUID.
                if ( dictionaryRecord.Id != null )
                {
                    AddDictionaryRecord( guidServerDictionaryRecords, dictionaryRecord, dictionaryRecord.Id );
                }
                else if ( !string.IsNullOrEmpty( dictionaryRecord.StringID ) )
                {
                    AddDictionaryRecord( stringServerDictionaryRecords, dictionaryRecord, dictionaryRecord.StringID );
                }
                else
                {
                    // One record without either id aborts the whole load, leaving no partial
                    // container.
                    throw new TorsatraException( "id or stringId must be not null" );
                }
            }

            // We should add dictionary of currencies here manually because they are not loaded from server now. It may be changed later.
            if ( !guidServerDictionaryRecords.ContainsKey( "DYID_CURRENCY" ) )
            {
                guidServerDictionaryRecords.Add( "DYID_CURRENCY", new Dictionary<BLBaseGUID, BLServerDictionaryRecord>() );
            }
        }

        /// <summary>
        /// Groups a record under its Dictionary name, creating the inner map on first use. When the
        /// same id appears twice in one dictionary, the first record is kept and later ones are
        /// ignored.
        /// </summary>
        private static void AddDictionaryRecord<T>( IDictionary<string, IDictionary<T, BLServerDictionaryRecord>> dictionaryRecords, BLServerDictionaryRecord dictionaryRecord, T id )
        {
            IDictionary<T, BLServerDictionaryRecord> innerList;
            string dictionaryId = dictionaryRecord.Dictionary;
            if ( dictionaryRecords.ContainsKey( dictionaryId ) )
            {
                innerList = dictionaryRecords[ dictionaryId ];
            }
            else
            {
                innerList = new Dictionary<T, BLServerDictionaryRecord>();
                dictionaryRecords.Add( dictionaryId, innerList );
            }

            // The check keeps duplicate ids from throwing; the first record received wins.
            if ( !innerList.ContainsKey( id ) )
            {
                innerList.Add( id, dictionaryRecord );
            }
        }

        /// <summary>
        /// Determines if a dictionary with given id exists.
        /// </summary>
        /// <param name="dictionaryId">Dictionary ID.</param>
        /// <returns>True if dictionary exists.</returns>
        public bool ContainsId( string dictionaryId )
        {
            // True for either kind of dictionary, but CheckId and CheckIds only look at GUID
            // dictionaries, so a true here does not make those calls safe for a string-keyed
            // dictionary.
            return guidServerDictionaryRecords.ContainsKey( dictionaryId ) || stringServerDictionaryRecords.ContainsKey( dictionaryId );
        }

        /// <summary>
        /// Determines if the dictionary contains those ids of records which are not hidden by user features.
        /// </summary>
        /// <param name="dictionaryId">Dictionary ID.</param>
        /// <param name="ids">List of Ids.</param>
        /// <returns>List of ids, which record are not hidden by user features.</returns>
        public ICollection<BLBaseGUID> CheckIds( string dictionaryId, IEnumerable<BLBaseGUID> ids )
        {
            // An unknown or string-keyed dictionary is an error here, while an unknown id inside a
            // known dictionary is just dropped from the result.
            if ( !guidServerDictionaryRecords.ContainsKey( dictionaryId ) )
            {
                throw new TorsatraException( "Unknown dictionaryId: " + dictionaryId );
            }

            IDictionary<BLBaseGUID, BLServerDictionaryRecord> dictionary = guidServerDictionaryRecords[ dictionaryId ];
            ICollection<BLBaseGUID> result = new List<BLBaseGUID>();
            // Input order is kept and duplicates in ids stay duplicated; an empty input gives an
            // empty list.
            foreach ( BLBaseGUID id in ids )
            {
                if ( dictionary.ContainsKey( id ) && !dictionary[ id ].HiddenByFeatures )
                {
                    result.Add( id );
                }
            }

            return result;
        }

        /// <summary>
        /// Determines if id of the record is not hidden by user features and the server contains record with passed id in dictionary with passed id.
        /// </summary>
        /// <param name="dictionaryId">Dictionary ID.</param>
        /// <param name="id">Object ID.</param>
        /// <returns>True if all is true.</returns>
        public bool CheckId( string dictionaryId, BLBaseGUID id )
        {
            if ( !guidServerDictionaryRecords.ContainsKey( dictionaryId ) )
            {
                throw new TorsatraException( "Unknown dictionaryId: " + dictionaryId );
            }

            IDictionary<BLBaseGUID, BLServerDictionaryRecord> dictionary = guidServerDictionaryRecords[ dictionaryId ];

            // An id missing from the dictionary counts the same as a hidden one.
            return dictionary.ContainsKey( id ) && !dictionary[ id ].HiddenByFeatures;
        }

        /// <summary>
        /// Gets GUID Dictionaries.
        /// </summary>
        /// <value>GUID Dictionaries.</value>
        public IDictionary<string, IDictionary<BLBaseGUID, BLServerDictionaryRecord>> GuidServerDictionaryRecords => this.guidServerDictionaryRecords;

        /// <summary>
        /// Gets String Dictionaries.
        /// </summary>
        /// <value>String Dictionaries.</value>
        public IDictionary<string, IDictionary<string, BLServerDictionaryRecord>> StringServerDictionaryRecords => this.stringServerDictionaryRecords;
    }
}
