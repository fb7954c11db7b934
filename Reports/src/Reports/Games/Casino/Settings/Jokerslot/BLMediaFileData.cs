/*
 * Carries a byte array with a file size and an offset, copied field by field from a TMediaFileData
 * and turned back into one by ConverToTransport.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    #region Usings


    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using BizLogic;

    #endregion Usings

    internal class BLMediaFileData : BLBaseLogicTransportable<TMediaFileData>
    {
        #region Transport fields

        private byte[] data;
        private int fileSize;
        private int offset;

        #endregion Transport fields

        #region Protected constructors, destructors

        protected BLMediaFileData(TMediaFileData transport, IServer server)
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
        protected override TMediaFileData ConverToTransport()
        {
            // The new transport gets the same byte array reference, not a copy, so later changes
            // to the array's contents show through both objects.
            return new TMediaFileData
            {
                data     = data,
                fileSize = fileSize,
                offset   = offset
            };
        }

        #endregion Protected methods
    }
}
