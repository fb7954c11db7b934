/*
 * Describes one media file of a subgame by source file name and size, which go to and from
 * TMediaFile, plus a local Path and an Id that are never transported. The name-and-path
 * constructor leaves the size zero, while the transport constructor fills name and size and leaves
 * Path null. Id is set by BLJokerslotSubgameConfig when it renumbers files and serves as its
 * lookup key.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    #region Usings


    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.TransportLayer;

    #endregion Usings

    internal class BLMediaFile : BLBaseLogicTransportable<TMediaFile>
    {
        #region Transport fields

        private string sourceFileName;
        private int fileSize;

        #endregion Transport fields

        // Non-transport.

        #region Fields

        private string path;

        #endregion Fields

        #region Protected constructors, destructors

        public BLMediaFile(string sourceFileName, string path)
        {
            this.sourceFileName = sourceFileName;
            this.path             = path;
        }

        public BLMediaFile(TMediaFile mediaFile) : base(mediaFile)
        {
            sourceFileName = mediaFile.sourceFileName;
            fileSize   = mediaFile.fileSize;
        }

        #endregion Protected constructors, destructors

        #region Transport properties

        public string SourceFileName
        {
            get => this.sourceFileName;
            set => this.sourceFileName = value;
        }

        public int FileSize
        {
            get => this.fileSize;
            set => this.fileSize = value;
        }

        #endregion Transport properties

        #region Public properties

        public string Path
        {
            get => this.path;
            set => this.path = value;
        }

        public string Id { get; set; }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Lets lists show the file by its source name; returns null if no name was set.
        /// </summary>
        public override string ToString()
        {
            return sourceFileName;
        }

        #endregion Public methods

        #region Protected methods

        /// <see cref="BLBaseLogicTransportable{TransportClass}.ConverToTransport" />
        protected override TMediaFile ConverToTransport()
        {
            return new TMediaFile
            {
                sourceFileName = sourceFileName,
                fileSize       = fileSize
            };
        }

        #endregion Protected methods
    }
}
