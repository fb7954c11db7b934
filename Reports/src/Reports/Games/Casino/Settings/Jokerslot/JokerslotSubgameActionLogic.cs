/*
 * Drives the Jokerslot subgame form against the casino service. Call fetches the supported coins,
 * opens the form, and fills the shared bean either from a new config or from a subgame loaded
 * asynchronously from the server. The form calls back through the bean's delegates: Validate
 * copies the bean into config and verifies it, Save sends config and uploads each new media file
 * in 5 MB parts through session file storage, and LoadContent downloads stored files part by part.
 * Save sends config as Validate last left it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    class JokerslotSubgameActionLogic
    {
        private readonly JokerslotSubgameBean jokerslotSubgameBean;
        private BLJokerslotSubgameConfig config;
        private readonly IServer server;
        private BLBaseGUID gameId;
        private readonly string caption;
        /// <summary>
        /// 5,242,880 is 5 × 1024 × 1024 bytes, the size of every upload and download part.
        /// </summary>
        private const int FILE_PART_SIZE = 5242880; // 5 MB
        private const byte CHECK_SUM_MASK = 0xFF; // The lowest byte

        /// <summary>
        /// Wires the bean's callbacks to this instance, so the form's Validate, Save and
        /// LoadContent act on this object's config and server.
        /// </summary>
        private JokerslotSubgameActionLogic(IServer server, string caption, OperationType operationType)
        {
            this.server = server;
            this.caption = caption;
            jokerslotSubgameBean = new JokerslotSubgameBean()
            {
                OperationType = operationType,
                ServerUrl = server.Url,
                Validate = Validate,
                Save = Save,
                LoadContent = LoadMediaFileContent,
            };
        }

        public JokerslotSubgameActionLogic(IServer server, string caption)
            : this(server, caption, OperationType.Create)
        {
        }

        /// <summary>
        /// An active subgame opens in view mode and an inactive one in edit mode; gameId selects
        /// which subgame is loaded.
        /// </summary>
        public JokerslotSubgameActionLogic(IServer server, BLBaseGUID gameId, bool active, string caption)
            : this(server, caption, active ? OperationType.View : OperationType.Edit)
        {
            this.gameId = gameId;
        }

        public void Call()
        {
            var callGetAvailableCoins = new CasinoServiceMethodCall(MethodIdCM.GET_JOKERSLOT_SUPPORTED_COINS,
                                                                    new object[] { false }, server);
            callGetAvailableCoins.Call();
            // Only the first returned supported-coins object is used; its coins are offered on the
            // bean and also seed a new config.
            ICollection<Money> availableCoins = CollectionUtils.GetFirstElement<BLJokerslotSupportedCoins>(
                callGetAvailableCoins.ReturnedObjects).Coins;

            jokerslotSubgameBean.AvailableCoins = availableCoins;

            var frm = new JokerslotSubgameForm(jokerslotSubgameBean);
            frm.Text = caption;
            // Create fills the bean before the form is shown; Edit and View show the form at once
            // and fill the bean only when the asynchronous load ends.
            switch (jokerslotSubgameBean.OperationType)
            {
                case OperationType.Create:
                    config = new BLJokerslotSubgameConfig(availableCoins);
                    Init();
                    break;
                case OperationType.Edit:
                case OperationType.View:
                    SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_JOKERSLOT_SUBGAME, server, new object[] { gameId },
                                                    typeof(BLJokerslotSubgameConfig), SubGameLoadingFinished);
                    break;
            }

            frm.Show();
        }

        private void Init()
        {
            jokerslotSubgameBean.Coins = config.Coins;
            jokerslotSubgameBean.Name = config.Name;
            jokerslotSubgameBean.Description = config.Description;
            jokerslotSubgameBean.Banner = config.Banner;
            jokerslotSubgameBean.ImagesFilesDictionary = config.ImagesFilesDictionary;
            jokerslotSubgameBean.EpisodeFilesDictionary = config.EpisodesFilesDictionary;
        }

        private void SubGameLoadingFinished(object sender, AsyncCallEventArgs eventArgs)
        {
            // A failed load leaves config unset and the bean unfilled, and OnSubGameLoaded is not
            // raised.
            if (!eventArgs.IsLoaded)
                return;
            // Init assigns the config's dictionaries to the bean by reference, so the bean and
            // config share the same collections.
            config = eventArgs.Objects.Cast<BLJokerslotSubgameConfig>().First();
            Init();

            jokerslotSubgameBean.OnSubGameLoaded();
        }

        private bool Validate()
        {
            config.Name = jokerslotSubgameBean.Name;
            config.Description = jokerslotSubgameBean.Description;
            config.Banner = jokerslotSubgameBean.Banner;
            config.Coins = jokerslotSubgameBean.Coins;
            config.ImagesFilesDictionary = jokerslotSubgameBean.ImagesFilesDictionary;
            config.EpisodesFilesDictionary = jokerslotSubgameBean.EpisodeFilesDictionary;
            ICollection<string> errors = config.Verify();
            if (!CollectionUtils.IsEmpty(errors))
            {
                MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(errors));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends config first. When config holds new media files, it reloads the subgame to map
        /// each file's Id to its server Guid, uploads each file, and links the data to the subgame
        /// with a checksum. Storage is cleared before the first upload and after each file, so each
        /// file starts from empty storage.
        /// </summary>
        private void Save()
        {
            var call = new CasinoServiceMethodCall(MethodIdCM.SET_JOKERSLOT_SUBGAME, new object[] { config }, server);
            call.Call();

            ICollection<BLMediaFile> newMediaFiles = config.GetNewFiles();
            // With no new files nothing more is called, so ChangedObjects is read only when
            // uploads follow.
            if (newMediaFiles.Count == 0)
                return;

            BLJokerslotSubgame subgame = CollectionUtils.GetFirstElement<BLJokerslotSubgame>(call.ChangedObjects);
            gameId = subgame.Guid;

            var callGet = new CasinoServiceMethodCall(MethodIdCM.GET_JOKERSLOT_SUBGAME, new object[] { gameId }, server);
            callGet.Call();

            ClearFileStorage();
            var subgameConfig = CollectionUtils.GetFirstElement<BLJokerslotSubgameConfig>(callGet.ReturnedObjects);
            IDictionary<string, BLMediaFile> serverMediaFilesDictionary = subgameConfig.GetFilesDictionary();
            foreach (BLMediaFile file in newMediaFiles)
            {
                // A file Id missing from the server's dictionary throws KeyNotFoundException.
                file.Guid = serverMediaFilesDictionary[file.Id].Guid;
                byte[] data = MediaFileUtils.ReadMediaFile(file);

                var blSessionStoredFileData = new BLSessionStoredFileData();
                int fileLength = data.Length;
                int offset;
                // Splits data into parts: a 12,000,000-byte file goes as 5,242,880, 5,242,880 and
                // 1,514,240 bytes at offsets 0, 5,242,880 and 10,485,760; an empty file sends no
                // part.
                for (offset = 0; offset < fileLength;)
                {
                    int dataSize = fileLength - offset >= FILE_PART_SIZE ? FILE_PART_SIZE : fileLength - offset;
                    var temp = new byte[dataSize];
                    Array.Copy(data, offset, temp, 0, dataSize);
                    blSessionStoredFileData.Data = temp;
                    blSessionStoredFileData.FileSize = fileLength;
                    blSessionStoredFileData.Offset = offset;

                    var callFileStorage =
                    new CasinoServiceMethodCall(MethodIdCM.PUT_IN_SESSION_FILE_STORAGE, new object[] { blSessionStoredFileData }, server);
                    callFileStorage.Call();
                    // The first part's call supplies the stored file's Guid; later parts reuse the
                    // same object, so they are sent with that Guid.
                    if (blSessionStoredFileData.Guid == null)
                    {
                        BLSessionStoredFile storedFile = CollectionUtils.GetFirstElement<BLSessionStoredFile>(
                            callFileStorage.ReturnedObjects);
                        blSessionStoredFileData.Guid = storedFile.Guid;
                    }

                    offset += dataSize;
                }

                // The checksum is the plain sum of all byte values, e.g. bytes 0x01 and 0xFF give
                // 256.
                int checkSum = calculateCheckSum(data);
                var callSetData =
                    new CasinoServiceMethodCall(MethodIdCM.SET_JOKERSLOT_MEDIA_FILE_DATA,
                                                new object[] { subgame.Guid, file.Guid, blSessionStoredFileData.Guid, checkSum }, server);
                callSetData.Call();

                ClearFileStorage();
            }
        }

        private void ClearFileStorage()
        {
            var callClear = new CasinoServiceMethodCall(MethodIdCM.CLEAR_FILE_STORAGE, server);
            callClear.Call();
        }

        private static int calculateCheckSum(IEnumerable<byte> data)
        {
            int checkSum = 0;
            foreach (byte b in data)
                checkSum += b & CHECK_SUM_MASK;
            return checkSum;
        }

        /// <summary>
        /// Rounds up: 12,000,000 bytes gives about 2.29, so 3 parts; 0 bytes gives 0 parts.
        /// </summary>
        private static int GetFilePartsCount(int fileSize)
        {
            return (int)Math.Ceiling(fileSize / ((double)FILE_PART_SIZE));
        }

        /// <summary>
        /// A file without a server Guid is read from local disk. Otherwise parts are requested at
        /// offsets that are multiples of FILE_PART_SIZE and concatenated, with the list presized to
        /// the file's reported size.
        /// </summary>
        private byte[] LoadMediaFileContent(BLMediaFile file)
        {
            if (file.Guid == null)
                return MediaFileUtils.ReadMediaFile(file);

            int filePartsCount = GetFilePartsCount(file.FileSize);
            List<byte> data = new List<byte>(file.FileSize);
            for (int i = 0; i < filePartsCount; i++)
            {
                var call =
                    new CasinoServiceMethodCall(MethodIdCM.GET_JOKERSLOT_MEDIA_FILE_DATA,
                                                new object[] { file.Guid, i * FILE_PART_SIZE, FILE_PART_SIZE }, server);
                call.Call();
                BLMediaFileData serverData = CollectionUtils.GetFirstElement<BLMediaFileData>(call.ReturnedObjects);
                data.AddRange(serverData.Data);
            }
            return data.ToArray();
        }
    }
}
