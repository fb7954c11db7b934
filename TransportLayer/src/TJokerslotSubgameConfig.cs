/*
 * Holds a subgame's configuration, with media as TMediaFile references and coin values as TMoney.
 * teasers differs from the other media fields: each of its elements is a TMediaFiles group rather
 * than a single file.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJokerslotSubgameConfig : TIdentifiableTransportObject
    {
        public bool active;
        public bool allFilesLoaded;
        public TMediaFile banner;
        public TMoney[] coins;
        public string description;
        public int episodes;
        public TMediaFile[] fullSizeImages;
        public TMediaFile[] images;
        public string name;
        public TMediaFiles[] teasers;
        public int version;
        public TMediaFile[] video;
    }
}
