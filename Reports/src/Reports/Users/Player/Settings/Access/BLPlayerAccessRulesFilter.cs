/*
 * A player-specific access rules filter: it inherits all filtering from BLAccessRulesFilter and
 * only supplies the AccessAreas selector.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Access
{
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class BLPlayerAccessRulesFilter : BLAccessRulesFilter
    {
        /// <summary>
        /// The attribute ties this selector to the dictionary named by the key string.
        /// </summary>
        [DictionarySelector("SYNTH_PLAYER_ACCESS_AREA", true)]
        private ListSelector accessAreas;

        protected BLPlayerAccessRulesFilter()
        {
        }

        protected BLPlayerAccessRulesFilter(IServer server)
            : base(server)
        {
        }

        protected BLPlayerAccessRulesFilter(System.Runtime.Serialization.SerializationInfo si,
            System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
        {
        }

        /// <summary>
        /// Overrides the base AccessAreas so the inherited filter logic works on this
        /// dictionary-backed field.
        /// </summary>
        public override ListSelector AccessAreas
        {
            get => accessAreas;
            set => accessAreas = value;
        }
    }
}
