/*
 * Shared state between the Jokerslot subgame form and the logic that drives it: the subgame's
 * coins, texts and media, the operation mode, and the callbacks the logic assigns so the form can
 * validate, save, load media content and react when a subgame finishes loading.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    class JokerslotSubgameBean
    {
        public ICollection<Money> AvailableCoins { get; set; }

        public List<Money> Coins { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public IDictionary<BLMediaFile, BLMediaFile> ImagesFilesDictionary { get; set; }

        public BLMediaFile Banner { get; set; }

        public IDictionary<BLMediaFile, ICollection<BLMediaFile>> EpisodeFilesDictionary { get; set; }

        /// <summary>
        /// Root folder against which media import and export resolve every relative path.
        /// </summary>
        public string Path { get; set; }

        public OperationType OperationType { get; set; }

        public string ServerUrl { get; set; }

        public Func<BLMediaFile, byte[]> LoadContent;

        public Action Save;

        public Action OnSubGameLoaded;

        public Func<bool> Validate;
    }
}
