/*
 * Holds a byte array with a file size and an offset, filled either from a TSessionStoredFileData
 * or, after the public parameterless constructor, through the properties, and turned back into a
 * TSessionStoredFileData by ConverToTransport.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    #region Usings


    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using BizLogic;

    #endregion Usings

    internal class BLSessionStoredFileData : BLBaseLogicTransportable<TSessionStoredFileData>
    {
        #region Transport fields

        private byte[] data;
        private int fileSize;
        private int offset;

        #endregion Transport fields

        /// <summary>
        /// Leaves Data null and FileSize and Offset zero until the properties are set.
        /// </summary>
        public BLSessionStoredFileData()
        {
        }

        #region Protected constructors, destructors

        protected BLSessionStoredFileData(TSessionStoredFileData transport, IServer server)
        {
            data = transport.data;
            fileSize = transport.fileSize;
            offset = transport.offset;
        }

        #endregion Protected constructors, destructors

        #region Transport properties

        public byte[] Data
        {
            get => this.data;
            set => this.data = value;
        }

        public int FileSize
        {
            get => this.fileSize;
            set => this.fileSize = value;
        }

        public int Offset
        {
            get => this.offset;
            set => this.offset = value;
        }

        #endregion Transport properties

        #region Protected methods

        /// <see cref="BLBaseLogicTransportable{TransportClass}.ConverToTransport" />
        protected override TSessionStoredFileData ConverToTransport()
        {
            // Passes the same array reference, so the transport and this object share the byte
            // contents.
            return new TSessionStoredFileData
            {
                data     = data,
                fileSize = fileSize,
                offset   = offset
            };
        }

        #endregion Protected methods
    }
}
