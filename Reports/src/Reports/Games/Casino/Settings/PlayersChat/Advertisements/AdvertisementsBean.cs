/*
 * Shared state and callbacks between the advertisements editor form and its action logic. The
 * logic fills in the data and the Save and LoadImages delegates. The On* callbacks are invoked by
 * the logic only when they are set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    internal class AdvertisementsBean
    {
        public OperationType OperationType { get; set; }

        public ICollection<string> Faces { get; set; }

        /// <summary>
        /// Baseline clones keyed by Guid, built at load time. Save compares each current
        /// advertisement against these.
        /// </summary>
        public IDictionary<BLBaseGUID, BLAdvertisementEditable> InitialAdvertisements { get; set; }

        public List<BLAdvertisementEditable> Advertisements { get; set; }

        /// <summary>
        /// Set during load only in edit mode, to the advertisement whose Guid matches the requested
        /// id.
        /// </summary>
        public BLAdvertisementEditable SelectedAdvertisement { get; set; }

        public BoolHandler OnLoad { get; set; }

        /// <summary>
        /// Starts fetching the images of the advertisement with the given Guid. The result comes
        /// back through OnLoadImages.
        /// </summary>
        public Action<BLBaseGUID> LoadImages { get; set; }

        public Action<Boolean, BLAdvertisementEditable> OnLoadImages { get; set; }

        public SimpleHandler Save { get; set; }

        public BoolHandler OnSave { get; set; }
    }
}
