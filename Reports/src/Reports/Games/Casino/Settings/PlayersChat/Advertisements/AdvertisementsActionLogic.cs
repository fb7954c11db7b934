/*
 * Drives the advertisements editor. It shows the form and fetches all advertisements
 * asynchronously, keeping a cloned copy of each as the baseline. Images are fetched for one
 * advertisement at a time on request. On save, every current advertisement is sent paired with its
 * baseline. The form and this logic share state only through the bean: the bean's LoadImages and
 * Save point here, and the OnLoad, OnLoadImages and OnSave callbacks point back to the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    internal class AdvertisementsActionLogic
    {
        private readonly IServer server;
        private readonly AdvertisementsBean bean;
        /// <summary>
        /// Set only by the edit constructor and null in create mode. It picks which loaded
        /// advertisement becomes the selected one.
        /// </summary>
        private readonly BLBaseGUID advertisementId;

        public AdvertisementsActionLogic(BLBaseGUID advertisementId, IServer server) : this(OperationType.Edit, server)
        {
            // A new BLBaseGUID is built from the given id and stored in place of the caller's
            // instance.
            this.advertisementId = new BLBaseGUID(advertisementId);
        }

        public AdvertisementsActionLogic(IServer server) : this(OperationType.Create, server)
        {

        }

        private AdvertisementsActionLogic(OperationType operationType, IServer server)
        {
            this.server = server;
            // The bean's LoadImages and Save point at this instance's private methods, so the form
            // starts server calls without holding a reference to this class.
            this.bean = new AdvertisementsBean()
            {
                OperationType = operationType,
                Faces = SessionDataCache.Instance[server].FacesDictionary.Keys,
                LoadImages = LoadImages,
                Save = Save
            };
        }

        public void Call()
        {
            AdvertisementsForm frm = new AdvertisementsForm(bean);
            // The request starts before the form is shown, and LoadCompleted may finish after it
            // appears. The form learns of the result only through OnLoad.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_ADVERTISEMENTS, server, typeof(BLAdvertisementEditable), LoadCompleted);
            frm.Show();
        }

        private void LoadCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                IReadOnlyList<object> advertisements = eventArgs.Objects;

                if (advertisements.Any())
                {
                    // Both collections are replaced on each successful non-empty load. Each item
                    // goes into the list, and its clone goes into the dictionary keyed by Guid, so
                    // later edits to list items leave the baseline unchanged. Two items with the
                    // same Guid would make Dictionary.Add throw.
                    this.bean.InitialAdvertisements = new Dictionary<BLBaseGUID, BLAdvertisementEditable>(advertisements.Count);
                    this.bean.Advertisements = new List<BLAdvertisementEditable>(advertisements.Count);

                    foreach (BLAdvertisementEditable item in advertisements)
                    {
                        bean.Advertisements.Add(item);

                        // In edit mode the item whose Guid equals advertisementId becomes the
                        // selected advertisement. In create mode nothing is selected.
                        if (advertisementId != null && advertisementId.Equals(item.Guid))
                        {
                            bean.SelectedAdvertisement = item;
                        }

                        BLAdvertisementEditable clone = item.Clone();
                        bean.InitialAdvertisements.Add(clone.Guid, clone);
                    }
                }
                else
                {
                    // An empty result gives an empty list. InitialAdvertisements is not assigned
                    // on this path.
                    this.bean.Advertisements = new List<BLAdvertisementEditable>();
                }
            }

            // OnLoad runs after both success and failure and receives IsLoaded. On failure the
            // bean's collections are left untouched.
            if (bean.OnLoad != null)
            {
                bean.OnLoad(eventArgs.IsLoaded);
            }
        }

        private void LoadImages(BLBaseGUID selectedAdvertisementId)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_ADVERTISEMENT_IMAGES, server, new object[] { selectedAdvertisementId }, typeof(BLAdvertisementImages), LoadAdvertisementImagesCompleted);
        }

        private void LoadAdvertisementImagesCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            BLAdvertisementEditable advertisement = null;

            if (eventArgs.IsLoaded)
            {
                // Only the first returned images object is used. Its Guid picks both the matching
                // advertisement in the list and its baseline.
                BLAdvertisementImages advertisementImages = eventArgs.Objects.Cast<BLAdvertisementImages>().First();
                BLBaseGUID imageId = advertisementImages.Guid;

                advertisement = this.bean.Advertisements.First(item => item.Guid.Equals(imageId));
                advertisement.Image = advertisementImages.Image;
                advertisement.PreviewImage = advertisementImages.PreviewImage;

                // The images are copied into the baseline too, so the edited item and its baseline
                // hold the same images afterwards.
                BLAdvertisementEditable initialadvertisement = this.bean.InitialAdvertisements[imageId];
                initialadvertisement.Image = advertisementImages.Image;
                initialadvertisement.PreviewImage = advertisementImages.PreviewImage;
            }

            // On failure the advertisement passed on is null, along with IsLoaded false.
            if (bean.OnLoadImages != null)
            {
                bean.OnLoadImages(eventArgs.IsLoaded, advertisement);
            }
        }

        private void Save()
        {
            // Each current advertisement is paired with its baseline by Guid. An item with a null
            // Guid, or one missing from the baseline, gets a null baseline. For example, a loaded
            // A and a new N give (A, A's clone) and (N, null). Advertisements removed from the
            // list are not sent at all.
            List<BLAdvertisementArgs> advertisementArgs = new List<BLAdvertisementArgs>(bean.Advertisements.Count);

            foreach (BLAdvertisementEditable advertisement in bean.Advertisements)
            {
                BLAdvertisementEditable initialadvertisement = null;

                if (advertisement.Guid != null && bean.InitialAdvertisements.ContainsKey(advertisement.Guid))
                {
                    initialadvertisement = bean.InitialAdvertisements[advertisement.Guid];
                }

                advertisementArgs.Add(new BLAdvertisementArgs(advertisement, initialadvertisement));
            }

            // All pairs are converted to one transport array and sent in a single
            // SET_ADVERTISEMENTS call.
            var args = new TSetAdvertisementArgs() { advertisements = TLConverter.PrepareBizObjectListToTransportArray<TAdvertisement, BLAdvertisementArgs>(advertisementArgs) };
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_ADVERTISEMENTS, server, new object[] { args }, typeof(BLAdvertisement), SaveCompleted);
        }

        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // OnSave runs before any logic errors are shown, and it receives IsLoaded whether or
            // not there were errors.
            if (bean.OnSave != null)
            {
                bean.OnSave(eventArgs.IsLoaded);
            }

            if (eventArgs.LogicErrors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
            }
        }
    }
}
