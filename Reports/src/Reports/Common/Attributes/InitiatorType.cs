using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// Enum for operation types.
    /// </summary>
    public enum InitiatorType
    {
        /// <summary>
        /// for operation initiator types
        /// </summary>
        Agent,

        /// <summary>
        /// for initiator types
        /// </summary>
        Player,

        /// <summary>
        /// for initiator types
        /// </summary>
        Affiliate,

        /// <summary>
        /// for initiator types
        /// </summary>
        Admin,

        /// <summary>
        /// for initiator types
        /// </summary>
        RemoteSystem,

        /// <summary>
        /// for initiator types
        /// </summary>
        System
    }
}
