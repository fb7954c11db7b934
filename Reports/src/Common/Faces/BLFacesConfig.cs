/*
 * Builds a faces configuration from transport face records. Faces are indexed by name and grouped
 * by domain, and each group is sorted by face name. The constructor computes everything except the
 * name-only grouping, which GroupedFacesCollection derives from the per-domain face lists on first
 * read and then caches. Domains are sorted alphabetically, except that the default face's domain
 * is moved to the front when the default face name matches a loaded face.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.Faces
{
    using System.Collections.Generic;
    using System.Linq;
    using TransportLayer;
    using Utils;
    using Reports.Users.Player.PersonalInfo;

    /// <summary>
    /// Represents the user's faces configuration.
    /// </summary>
    public class BLFacesConfig
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BLFacesConfig"/> class.
        /// </summary>
        /// <param name="faces">List of face names.</param>
        /// <param name="defaultFace">The default face name.</param>
        public BLFacesConfig( ICollection<TFace> faces, string defaultFace )
        {
            this.FacesDictionary = GetFacesByNameDictionary( faces );
            // When defaultFace names no loaded face, DefaultFaceName and DefaultFacesDomain stay
            // null, and no domain is moved to the front.
            if ( this.FacesDictionary.Keys.Contains( defaultFace ) )
            {
                this.DefaultFaceName = defaultFace;
                this.DefaultFacesDomain = this.FacesDictionary[ this.DefaultFaceName ].Domain;
            }

            IEnumerable<string> faceDomains = GetOrderedDomains( this.FacesDictionary, this.DefaultFacesDomain );

            // This runs after the default domain is resolved, because the domain order passed here
            // decides the order in which the groups are inserted.
            this.facesCollectionDictionary = GetOrderedFacesCollectionDictionary( this.FacesDictionary, faceDomains );
        }

        /// <summary> Gets the default face name. </summary>  
        public string DefaultFaceName { get; }

        /// <summary> Gets the faces domain name. </summary>  
        public string DefaultFacesDomain { get; }

        /// <summary> Gets the faces information by name dictionary. </summary>  
        public IDictionary<string, BLFace> FacesDictionary { get; }

        /// <summary> Gets the sorted faces dictionary by domain name. </summary>  
        public IReadOnlyDictionary<string, IReadOnlyList<string>> GroupedFacesCollection
        {
            get
            {
                // The first read builds the name lists from facesCollectionDictionary, and later
                // reads return the same cached instance.
                if ( this.groupedFacesCollection != null )
                {
                    return this.groupedFacesCollection;
                }

                this.groupedFacesCollection = GetGroupedFacesCollection( this.facesCollectionDictionary );
                return this.groupedFacesCollection;
            }
        }

        private readonly IDictionary<string, ICollection<BLFace>> facesCollectionDictionary;
        private IReadOnlyDictionary<string, IReadOnlyList<string>> groupedFacesCollection;

        private static IDictionary<string, BLFace> GetFacesByNameDictionary( ICollection<TFace> faces )
        {
            IDictionary<string, BLFace> result = new Dictionary<string, BLFace>();
            // An empty input yields an empty dictionary, and Dictionary.Add throws
            // ArgumentException if two faces share a name.
            if ( !faces.IsEmpty() )
            {
                result = new Dictionary<string, BLFace>( faces.Count );
                foreach ( var face in faces )
                {
                    var blFace = new BLFace( face );
                    result.Add( blFace.Name, blFace );
                }
            }
            return result;
        }

        private static IEnumerable<string> GetOrderedDomains( IDictionary<string, BLFace> faces, string defaultDomain )
        {
            var domains = faces.Values.Select( face => face.Domain ).Distinct()
                .OrderBy( domain => domain )
                .ToList();

            // Example: faces in domains b, a and c are sorted to a, b, c, and with default domain
            // c the result becomes c, a, b.
            if ( defaultDomain != null )
            {
                domains.Remove( defaultDomain );
                domains.Insert( 0, defaultDomain );
            }

            return domains;
        }

        private static Dictionary<string, ICollection<BLFace>> GetOrderedFacesCollectionDictionary( IDictionary<string, BLFace> faces, IEnumerable<string> domains )
        {
            var facesCollection = new Dictionary<string, ICollection<BLFace>>();
            foreach ( string domain in domains )
            {
                // Every face is scanned once for each domain, so the cost grows with faces times
                // domains, and names within a domain are sorted with the default string ordering.
                List<BLFace> facesNames = faces.Values.Where( face => face.Domain == domain )
                    .OrderBy( face => face.Name ).ToList();
                facesCollection[ domain ] = facesNames;
            }
            return facesCollection;
        }

        private static IReadOnlyDictionary<string, IReadOnlyList<string>> GetGroupedFacesCollection( IDictionary<string, ICollection<BLFace>> groupedFaces )
        {
            var result = new Dictionary<string, IReadOnlyList<string>>();
            foreach ( var groupedFace in groupedFaces )
            {
                // Only the names are kept, in the per-domain order the constructor set up.
                var faceNames = groupedFace.Value.Select( face => face.Name ).ToList();
                result[ groupedFace.Key ] = faceNames;
            }
            return result;
        }
    }
}
