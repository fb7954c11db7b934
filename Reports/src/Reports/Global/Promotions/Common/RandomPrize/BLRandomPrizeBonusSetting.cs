/*
 * Wraps a random-prize bonus for editing and sending back: the constructor turns the transport's
 * name, localized names and options into editable values, ChooseOptions marks which options were
 * drawn, and CreateTransport rebuilds the transport from the current values.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize
{
    /// <summary>
    /// A bonus drawn at random among its options.
    /// </summary>
    internal class BLRandomPrizeBonusSetting : BLBaseBonusSetting
    {
        public BLRandomPrizeBonusSetting(TRandomPrizeBonusSetting transport, IServer server)
        {
            Name = transport.name;
            Names = TLConverter.GetLocalizedStrings(transport.names);
            // A transport without options gives an empty list, so Options is never null and
            // ChooseOptions and CreateTransport need no null check.
            Options = (transport.options ?? new TRandomPrizeOption[0])
                .Select(option => new BLRandomPrizeOption(option, server)).ToList();
        }

        public string Name { get; set; }

        public IDictionary<BLBaseGUID, string> Names { get; }

        public IList<BLRandomPrizeOption> Options { get; }

        /// <summary>
        /// Marks the options drawn for a granted bonus; null marks none.
        /// </summary>
        public void ChooseOptions(TGuid[] chosenOptions)
        {
            // Every option's flag is overwritten, so marks from an earlier call are cleared. An
            // option whose Id is null is never marked.
            BLGUIDList chosen = chosenOptions.GetGUIDsList();
            foreach (BLRandomPrizeOption option in Options)
            {
                option.IsChosen = option.Id != null && chosen.Contains(option.Id);
            }
        }

        public override TAbstractBonusSetting CreateTransport()
        {
            return new TRandomPrizeBonusSetting
            {
                name = Name,
                names = TLConverter.PrepareLocalizedStrings(Names),
                options = Options.Select(option => option.CreateTransport()).ToArray()
            };
        }
    }
}
