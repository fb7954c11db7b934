/*
 * Wraps a TSessionStoredFile by handing it to the base class and keeps no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    #region Usings


    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using Com.Torsatra.ServiceManager.BizLogic;

    #endregion Usings

    internal class BLSessionStoredFile : BLBaseLogicTransportable<TSessionStoredFile>
    {
        #region Protected constructors, destructors

        public BLSessionStoredFile(TSessionStoredFile transport, IServer server) : base(transport)
        {
        }

        #endregion Protected constructors, destructors

        #region Protected methods

        /// <see cref="BLBaseLogicTransportable{TransportClass}.ConverToTransport" />
        protected override TSessionStoredFile ConverToTransport()
        {
            // Nothing from the object passed to the constructor is copied into this result; it
            // comes back with no members set.
            return new TSessionStoredFile
            {
            };
        }

        #endregion Protected methods
    }
}
