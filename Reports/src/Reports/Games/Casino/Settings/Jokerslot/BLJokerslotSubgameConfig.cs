/*
 * Holds the editable configuration of one Jokerslot subgame: banner, coin list, name, description,
 * version, image files each paired with an optional full-size image, and episode video files each
 * with its own teaser files. It is built either empty from a coin list or from a
 * TJokerslotSubgameConfig, whose parallel arrays are folded into two dictionaries.
 * ConverToTransport unfolds those dictionaries back into the same array layout. The transport
 * constructor and the Banner, ImagesFilesDictionary and EpisodesFilesDictionary setters renumber
 * each file's Id by position, and GetFilesDictionary keys files by those Ids. Verify reports
 * missing episodes or teasers, and GetNewFiles picks the files whose Guid is null.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    #endregion Usings

    /// <summary>
    ///     Information about a Jokerslot subgame.
    /// </summary>
    /// <summary xml:lang="ru">
    ///     Информация о гейме Jokerslot.
    /// </summary>
    internal class BLJokerslotSubgameConfig : BLBaseLogicTransportable<TJokerslotSubgameConfig>, IBizObjectVerificator
    {
        #region String constants

        private const string SUBGAME_MUST_CONTAINS_ONE_OR_MORE_EPISODES = "Subgame must contain one or more episode files.";
        private const string EVERY_EPISODE_MUST_CONTAINS_OR_MORE_TEASERS = "Every episode must contain one or more teaser files.";

        #endregion String constants

        #region Fields

        // Non-transport.
        private readonly bool active;

        /// <summary>
        /// Like active, this flag is only read from the transport and written back unchanged by
        /// ConverToTransport; the public constructor leaves both false.
        /// </summary>
        private readonly bool allFilesLoaded;

        #endregion Fields

        #region Transport fields

        private BLMediaFile banner;
        private List<Money> coins;
        private string description;
        /// <summary>
        /// Maps each image file to its full-size file; the value is null when the transport had no
        /// full-size entry at that index.
        /// </summary>
        private IDictionary<BLMediaFile, BLMediaFile> imagesFilesDictionary;
        private string name;
        /// <summary>
        /// Readonly, so it keeps the transport value, or zero after the public constructor, and is
        /// written back as is.
        /// </summary>
        private readonly int version;
        /// <summary>
        /// Maps each episode video to its teaser files, in the order the transport's video and
        /// teasers arrays list them.
        /// </summary>
        private IDictionary<BLMediaFile, ICollection<BLMediaFile>> episodesFilesDictionary;

        #endregion Transport fields

        #region Constructors, destructors

        /// <summary>
        /// Starts with a copy of the given coins and empty image and episode dictionaries; banner
        /// stays null, so Banner must be set before GetFilesDictionary or ConverToTransport
        /// dereference it.
        /// </summary>
        public BLJokerslotSubgameConfig(IEnumerable<Money> coins)
        {
            this.coins = new List<Money>(coins);
            this.imagesFilesDictionary = new Dictionary<BLMediaFile, BLMediaFile>();
            this.episodesFilesDictionary = new Dictionary<BLMediaFile, ICollection<BLMediaFile>>();
        }

        #endregion Constructors, destructors

        #region Protected constructors, destructors

        protected BLJokerslotSubgameConfig(TJokerslotSubgameConfig transport, IServer server)
            : base(transport)
        {
            this.active = transport.active;
            this.allFilesLoaded = transport.allFilesLoaded;
            this.banner = new BLMediaFile(transport.banner);
            // The banner's Id becomes "banner", the key GetFilesDictionary later uses for it.
            this.UpdateBannerFile();
            this.coins = new List<Money>(transport.coins.Length);
            int ii;
            int episodesCount = transport.episodes;

            foreach (TMoney coin in transport.coins)
            {
                this.coins.Add(TLConverter.GetMoney(coin));
            }

            this.description = transport.description;

            this.imagesFilesDictionary = new Dictionary<BLMediaFile, BLMediaFile>(transport.images.Length);

            ii = 0;
            // transport.images and transport.fullSizeImages are parallel arrays read with the same
            // index ii, so image i pairs with fullSizeImages[i]; a null full-size entry is kept as
            // a null value.
            foreach (TMediaFile transportImageFile in transport.images)
            {
                BLMediaFile imageFile = new BLMediaFile(transportImageFile);
                TMediaFile transportFullSizeImageFile = transport.fullSizeImages[ii++];
                BLMediaFile fullSizeImage = null;
                if (transportFullSizeImageFile != null)
                {
                    fullSizeImage = new BLMediaFile(transportFullSizeImageFile);
                }

                this.imagesFilesDictionary.Add(imageFile, fullSizeImage);
            }

            this.UpdateImagesFiles();

            this.name = transport.name;
            this.version = transport.version;

            // The episodes count from the transport only sets the starting capacity; the entries
            // themselves come from the video array.
            this.episodesFilesDictionary = new Dictionary<BLMediaFile, ICollection<BLMediaFile>>(episodesCount);
            ii = 0;
            // transport.video and transport.teasers are parallel: the episode at index i takes its
            // teasers from teasers[i].files.
            foreach (TMediaFile transportEpisodeFile in transport.video)
            {
                BLMediaFile episodeFile = new BLMediaFile(transportEpisodeFile);

                ICollection<BLMediaFile> teasersCollection = new List<BLMediaFile>();
                foreach (TMediaFile transportTeaserFile in transport.teasers[ii++].files)
                {
                    teasersCollection.Add(new BLMediaFile(transportTeaserFile));
                }

                this.episodesFilesDictionary.Add(episodeFile, teasersCollection);
            }

            this.UpdateEpisodesFiles();
        }

        #endregion Protected constructors, destructors

        #region Public methods

        /// <summary>
        /// Keys every file from GetFiles by its current Id. Dictionary.Add throws on a null or
        /// repeated Id, so files added through the dictionary getters, which skip renumbering, need
        /// unique Ids or a reassignment through the setter.
        /// </summary>
        public IDictionary<string, BLMediaFile> GetFilesDictionary()
        {
            ICollection<BLMediaFile> files = this.GetFiles();
            IDictionary<string, BLMediaFile> result = new Dictionary<string, BLMediaFile>(files.Count);
            foreach (BLMediaFile file in files)
            {
                result.Add(file.Id, file);
            }

            return result;
        }

        #endregion Public methods

        #region Transport properties

        public BLMediaFile Banner
        {
            get => this.banner;
            set
            {
                this.banner = value;
                this.UpdateBannerFile();
            }
        }

        public List<Money> Coins
        {
            get => this.coins;
            set => this.coins = value;
        }

        public string Description
        {
            get => this.description;
            set => this.description = value;
        }

        /// <summary>
        /// Assigning a new dictionary renumbers its files, but adding entries to the returned
        /// dictionary does not.
        /// </summary>
        public IDictionary<BLMediaFile, BLMediaFile> ImagesFilesDictionary
        {
            get => this.imagesFilesDictionary;
            set
            {
                this.imagesFilesDictionary = value;
                this.UpdateImagesFiles();
            }
        }

        public string Name
        {
            get => this.name;
            set => this.name = value;
        }

        /// <summary>
        /// As with images, only assignment through this setter renumbers episode and teaser Ids.
        /// </summary>
        public IDictionary<BLMediaFile, ICollection<BLMediaFile>> EpisodesFilesDictionary
        {
            get => this.episodesFilesDictionary;
            set
            {
                this.episodesFilesDictionary = value;
                this.UpdateEpisodesFiles();
            }
        }

        #endregion Transport properties

        #region Private methods

        private void UpdateBannerFile()
        {
            this.banner.Id = "banner";
        }

        /// <summary>
        /// Numbers image pairs by enumeration position: with two pairs the keys get "image0" and
        /// "image1", and only non-null full-size files get "fullSizeImage0" or "fullSizeImage1", so
        /// a full-size number can be absent.
        /// </summary>
        private void UpdateImagesFiles()
        {
            int i = 0;
            foreach (KeyValuePair<BLMediaFile, BLMediaFile> imageFileKeyValuePair in this.imagesFilesDictionary)
            {
                imageFileKeyValuePair.Key.Id = "image" + i;
                if (imageFileKeyValuePair.Value != null)
                {
                    imageFileKeyValuePair.Value.Id = "fullSizeImage" + i;
                }

                i++;
            }
        }

        private void UpdateEpisodesFiles()
        {
            int i = 0;
            foreach (KeyValuePair<BLMediaFile, ICollection<BLMediaFile>> episodeAndTeaserFilesKeyValuePair in this
                         .episodesFilesDictionary)
            {
                episodeAndTeaserFilesKeyValuePair.Key.Id = "video" + i++;
                int ii = 0;
                foreach (BLMediaFile teaserFile in episodeAndTeaserFilesKeyValuePair.Value)
                {
                    // The counter was already incremented when the episode Id was set, so the
                    // teasers of "video0" become "1teaser0", "1teaser1", and those of "video1"
                    // start at "2teaser0".
                    teaserFile.Id = i + "teaser" + ii++;
                }
            }
        }

        /// <summary>
        /// Predicate for GetNewFiles: a file counts as new when its Guid is null.
        /// </summary>
        private static bool FindNewFile(BLMediaFile file)
        {
            return file.Guid == null;
        }

        #endregion Private methods

        #region Protected methods

        /// <see cref="BLBaseLogicTransportable{TransportClass}.ConverToTransport" />
        protected override TJokerslotSubgameConfig ConverToTransport()
        {
            TJokerslotSubgameConfig transport = new TJokerslotSubgameConfig
            {
                name = this.name,
                version = this.version,
                active = this.active,
                allFilesLoaded = this.allFilesLoaded,
                banner = this.banner.CreateTransport(),
                coins = TLConverter.PrepareMoneyArray(this.coins),
                description = this.description
            };

            // The count is stored in episodes and sizes teasers, which the loop below fills in the
            // same enumeration order as video, so index i of both arrays belongs to one episode.
            int episodesCount = this.episodesFilesDictionary.Count;
            transport.episodes = episodesCount;

            transport.images = TLConverter.PrepareBizObjectListToTransportArray<TMediaFile, BLMediaFile>(this.imagesFilesDictionary.Keys);
            // Keys and Values of one Dictionary enumerate in the same order, so images[i] and
            // fullSizeImages[i] stay paired as the transport constructor expects, null values
            // included.
            transport.fullSizeImages = TLConverter.PrepareBizObjectListToTransportArray<TMediaFile, BLMediaFile>(this.imagesFilesDictionary.Values);
            transport.video = TLConverter.PrepareBizObjectListToTransportArray<TMediaFile, BLMediaFile>(this.episodesFilesDictionary.Keys);

            transport.teasers = new TMediaFiles[episodesCount];
            int i = 0;
            foreach (KeyValuePair<BLMediaFile, ICollection<BLMediaFile>> episodeAndTeaserFilesKeyValuePair in this
                         .episodesFilesDictionary)
            {
                TMediaFiles teaserFiles = new TMediaFiles();
                teaserFiles.files = TLConverter.PrepareBizObjectListToTransportArray<TMediaFile, BLMediaFile>(episodeAndTeaserFilesKeyValuePair.Value);
                transport.teasers[i++] = teaserFiles;
            }

            return transport;
        }

        /// <summary>
        /// Returns an empty collection when valid, otherwise at most two messages. The teaser
        /// message is added once, however many episodes have an empty teaser list, and with no
        /// episodes only the first message can appear.
        /// </summary>
        public ICollection<string> Verify()
        {
            ICollection<string> messages = new List<string>();
            if (this.episodesFilesDictionary.Count == 0)
            {
                messages.Add(SUBGAME_MUST_CONTAINS_ONE_OR_MORE_EPISODES);
            }

            bool episodeWithoutTeaserExists = false;
            foreach (KeyValuePair<BLMediaFile, ICollection<BLMediaFile>> episodeAndTeaserFilesKeyValuePair in this
                         .episodesFilesDictionary)
            {
                if (episodeAndTeaserFilesKeyValuePair.Value.Count == 0)
                {
                    episodeWithoutTeaserExists = true;
                    break;
                }
            }

            if (episodeWithoutTeaserExists)
            {
                messages.Add(EVERY_EPISODE_MUST_CONTAINS_OR_MORE_TEASERS);
            }

            return messages;
        }

        /// <summary>
        /// Lists the banner, then all image files, then the non-null full-size images, then each
        /// episode followed directly by its teasers.
        /// </summary>
        private ICollection<BLMediaFile> GetFiles()
        {
            List<BLMediaFile> result = new List<BLMediaFile>();
            result.Add(this.banner);
            result.AddRange(this.imagesFilesDictionary.Keys);
            foreach (BLMediaFile value in this.imagesFilesDictionary.Values)
            {
                if (value != null)
                {
                    result.Add(value);
                }
            }

            foreach (KeyValuePair<BLMediaFile, ICollection<BLMediaFile>> episodeAndTeaserFilesKeyValuePair in this
                         .episodesFilesDictionary)
            {
                result.Add(episodeAndTeaserFilesKeyValuePair.Key);
                result.AddRange(episodeAndTeaserFilesKeyValuePair.Value);
            }

            return result;
        }

        public ICollection<BLMediaFile> GetNewFiles()
        {
            // Runs FindNewFile over every file GetFiles lists and keeps their order.
            return new List<BLMediaFile>(this.GetFiles()).FindAll(FindNewFile);
        }

        #endregion Protected methods
    }
}
