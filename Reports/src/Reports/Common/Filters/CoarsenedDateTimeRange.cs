/*
 * A date+time range that also carries an AccCoarseningConfig through serialization and cloning.
 * The serialization constructor and GetObjectData read and write Config under the same key. The
 * clone hooks recreate this subclass and copy Config onto the new range.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    [Serializable]
    class CoarsenedDateTimeRange : BLDateTimeRange
    {
        public CoarsenedDateTimeRange() { }
        public CoarsenedDateTimeRange(BLDateTimeRange range) : base(range) { }

        public CoarsenedDateTimeRange(BLDateTimeRange range, AccCoarseningConfig config) : base(range)
        {
            Config = config;
        }

        protected CoarsenedDateTimeRange(
            SerializationInfo serializationInfo, 
            StreamingContext context) : base(serializationInfo, context)
        {
            // Reads back the value that GetObjectData stored under the name Config, so both sides
            // must keep using the same key.
            Config = (AccCoarseningConfig)serializationInfo.GetValue(
                            nameof(Config), 
                            typeof(AccCoarseningConfig));
        }

        public override void GetObjectData(
            SerializationInfo serializationInfo, 
            StreamingContext context)
        {
            base.GetObjectData(serializationInfo, context);
            serializationInfo.AddValue(nameof(Config), Config);
        }
        
        public AccCoarseningConfig Config { get; set; }

        #region CloneableBLClass

        /// <summary>
        /// The cast holds because Create below returns a CoarsenedDateTimeRange. Config is assigned
        /// after the base has copied the range fields.
        /// </summary>
        protected override void CopyTo(BLDateTimeRange range)
        {
            base.CopyTo(range);
            ((CoarsenedDateTimeRange)range).Config = Config;
        }

        /// <summary>
        /// Returns this subclass so that base cloning produces an object CopyTo can cast.
        /// </summary>
        protected override BLDateTimeRange Create()
        {
            return new CoarsenedDateTimeRange();
        }
        #endregion
    }
}
