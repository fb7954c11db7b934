/*
 * Holds five registration info group identifiers as BLBaseGUID values. It fills them in Init
 * rather than in a constructor, so Init must be called on an instance before its properties are
 * read.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRegistrationInfoGroupTypes
    {
        /// <summary>
        /// These fields are public and not readonly, so they can be written directly as well as by
        /// Init. Each one stays null until something assigns it.
        /// </summary>
        public BLBaseGUID _declineReasonType;
        public BLBaseGUID _email;
        public BLBaseGUID _fullName;
        public BLBaseGUID _ipAddress;
        public BLBaseGUID _paymentSystem;

        /// <summary>
        /// Returns the backing field as it is, which is null before Init runs.
        /// </summary>
        public BLBaseGUID declineReasonType
        {
            get
            {
                return this._declineReasonType;
            }
        }
        public BLBaseGUID email
        {
            get
            {
                return this._email;
            }
        }
        public BLBaseGUID fullName
        {
            get
            {
                return this._fullName;
            }
        }
        public BLBaseGUID ipAddress
        {
            get
            {
                return this._ipAddress;
            }
        }
        public BLBaseGUID paymentSystem
        {
            get
            {
                return this._paymentSystem;
            }
        }

        /// <summary>
        /// Replaces all five fields on each call, so calling it again with a different types object
        /// overwrites the earlier values. A null types throws before any field changes.
        /// </summary>
        public void Init(TRegistrationInfoGroupTypes types)
        {
            this._declineReasonType = new BLBaseGUID(0, types.declineReasonType);
            this._email = new BLBaseGUID(0, types.email);
            this._fullName = new BLBaseGUID(0, types.fullName);
            this._ipAddress = new BLBaseGUID(0, types.ipAddress);
            this._paymentSystem = new BLBaseGUID(0, types.paymentSystem);
        }
    }
}
