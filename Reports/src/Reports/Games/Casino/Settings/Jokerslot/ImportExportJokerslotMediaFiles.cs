/*
 * Moves a subgame's media between the bean and a folder on disk rooted at bean.Path. Export copies
 * the banner, gallery images and episode files into Banner, Gallery and numbered Episode folders,
 * then writes description.xml listing them by relative path. Import reads description.xml with
 * schema validation when that file exists, and otherwise rebuilds the same data by scanning the
 * folder layout. Both import routes fill the bean's Banner, ImagesFilesDictionary and
 * EpisodeFilesDictionary, and every file and directory path is resolved against bean.Path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using System.Xml.Schema;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    class ImportExportJokerslotMediaFiles
    {
        #region Constants
        private const string BANNER_DIR = "Banner";
        /// <summary>
        /// Combined gallery subpaths used for files; the Gallery, Preview Images and Full-size
        /// Images constants below name the same folders one level at a time.
        /// </summary>
        private static readonly string IMAGES_DIR_PATH = Path.Combine("Gallery", "Preview Images");
        private static readonly string FULL_SIZE_IMAGES_DIR_PATH = Path.Combine("Gallery", "Full-size Images");
        private const string GALLERY_DIR = "Gallery";
        private const string PREVIEW_IMAGES_DIR = "Preview Images";
        private const string FULL_SIZE_IMAGES_DIR = "Full-size Images";
        /// <summary>
        /// Episode folders are named by appending a number counted from 1, e.g. "Episode 1";
        /// EPISODE_DIR_MASK finds them again on import.
        /// </summary>
        private const string EPISODE_DIR = "Episode ";
        private const string EPISODE_DIR_MASK = "Episode *";
        private const string DESCRIPTION_XSD_FILE = "subgame_description.xsd";
        private const string DESCRIPTION_FILE = "description.xml";
        private const string BANNER_ELEMENT = "banner";
        private const string DESCRIPTION_ELEMENT = "description";
        private const string GALLERY_ELEMENT = "gallery";
        private const string SUBGAME_ELEMENT = "subgame";
        private const string EPISODE_ELEMENT = "episode";
        private const string EPISODES_ELEMENT = "episodes";
        private const string IMAGE_ELEMENT = "image";
        private const string TEASER_ELEMENT = "teaser";
        private const string BANNER_PATH_ATTRIBUTE = "banner-path";
        private const string IMAGE_PATH_ATTRIBUTE = "preview-path";
        private const string FULL_SIZE_PATH_ATTRIBUTE = "fullsize-path";
        private const string VIDEO_PATH_ATTRIBUTE = "video-path";
        private const string TEASER_PATH_ATTRIBUTE = "teaser-path";
        #endregion Constants

        private readonly JokerslotSubgameBean bean;
        /// <summary>
        /// Set true only when ImportFromDirectoryStructure reaches its end, and Import returns it
        /// as the result of a folder scan.
        /// </summary>
        private bool directoryImportComplete;

        public ImportExportJokerslotMediaFiles(JokerslotSubgameBean bean)
        {
            this.bean = bean;
        }

        /// <summary>
        /// Each media file's bytes come through bean.LoadContent, which reads local files from disk
        /// and downloads files already stored on the server.
        /// </summary>
        private void ExportToDirectoryStructure()
        {
            CreateDirectory(BANNER_DIR);
            WriteMediaFile(BANNER_DIR, bean.Banner);

            CreateDirectory(GALLERY_DIR);
            CreateDirectory(IMAGES_DIR_PATH);
            CreateDirectory(FULL_SIZE_IMAGES_DIR_PATH);
            // Each preview image is a key and its optional full-size image the value; a null value
            // writes no full-size file.
            foreach (KeyValuePair<BLMediaFile, BLMediaFile> imagesFile in bean.ImagesFilesDictionary)
            {
                WriteMediaFile(IMAGES_DIR_PATH, imagesFile.Key);
                if (imagesFile.Value != null)
                {
                    WriteMediaFile(FULL_SIZE_IMAGES_DIR_PATH, imagesFile.Value);
                }
            }

            // Episodes are numbered in dictionary enumeration order; ExportToXML counts the same
            // way, so the paths it writes match the folders made here.
            int i = 1;
            foreach (KeyValuePair<BLMediaFile, ICollection<BLMediaFile>> episodesFile in bean.EpisodeFilesDictionary)
            {
                string episodePath = EPISODE_DIR + i;
                CreateDirectory(episodePath);
                BLMediaFile flv = episodesFile.Key;
                WriteMediaFile(episodePath, flv);
                // The video and all its teasers share one Episode folder.
                foreach (BLMediaFile teaser in episodesFile.Value)
                {
                    WriteMediaFile(episodePath, teaser);
                }
                i++;
            }
        }

        /// <summary>
        /// Writes description.xml at the folder root; every path in it is relative to that root,
        /// which is how CreateMediaFile resolves it again on import.
        /// </summary>
        private void ExportToXML()
        {
            var xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(Path.Combine(bean.Path, DESCRIPTION_FILE), xmlSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(SUBGAME_ELEMENT);

                writer.WriteStartElement(DESCRIPTION_ELEMENT);
                writer.WriteString(bean.Description);
                writer.WriteEndElement();

                writer.WriteStartElement(BANNER_ELEMENT);
                writer.WriteAttributeString(BANNER_PATH_ATTRIBUTE,
                    Path.Combine(BANNER_DIR, bean.Banner.SourceFileName));
                writer.WriteEndElement();

                writer.WriteStartElement(GALLERY_ELEMENT);
                foreach (KeyValuePair<BLMediaFile, BLMediaFile> imagesFile in bean.ImagesFilesDictionary)
                {
                    BLMediaFile image = imagesFile.Key;
                    BLMediaFile fullSizeImage = imagesFile.Value;
                    writer.WriteStartElement(IMAGE_ELEMENT);
                    writer.WriteAttributeString(IMAGE_PATH_ATTRIBUTE,
                        Path.Combine(IMAGES_DIR_PATH, image.SourceFileName));
                    // The fullsize-path attribute is written only when a full-size image exists,
                    // matching the optional-attribute check on import.
                    if (fullSizeImage != null)
                    {
                        writer.WriteAttributeString(FULL_SIZE_PATH_ATTRIBUTE,
                                                    Path.Combine(FULL_SIZE_IMAGES_DIR_PATH,
                                                                 fullSizeImage.SourceFileName));
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteStartElement(EPISODES_ELEMENT);
                int i = 1;
                foreach (KeyValuePair<BLMediaFile, ICollection<BLMediaFile>> episodesFile in bean.EpisodeFilesDictionary)
                {
                    // Uses the same numbering as ExportToDirectoryStructure, e.g. the second
                    // episode's video path becomes "Episode 2" joined with its file name.
                    string episodePath = EPISODE_DIR + i;
                    BLMediaFile flv = episodesFile.Key;
                    writer.WriteStartElement(EPISODE_ELEMENT);
                    writer.WriteAttributeString(VIDEO_PATH_ATTRIBUTE, Path.Combine(episodePath, flv.SourceFileName));
                    foreach (BLMediaFile teaser in episodesFile.Value)
                    {
                        writer.WriteStartElement(TEASER_ELEMENT);
                        writer.WriteAttributeString(TEASER_PATH_ATTRIBUTE, Path.Combine(episodePath, teaser.SourceFileName));
                        writer.WriteEndElement();
                    }
                    i++;
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }
        }

        /// <summary>
        /// Validates description.xml against a schema embedded in the assembly under this class's
        /// namespace plus the .xsd file name, and reads it in document order: description, banner,
        /// gallery images, then episodes with their teasers. Returns false after showing the
        /// message when validation fails; a missing schema resource throws instead. The finally
        /// block closes the reader in every case.
        /// </summary>
        private bool ImportFromXML()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string schemaFileName = GetType().Namespace + "." + DESCRIPTION_XSD_FILE;
            Stream xsdStream = assembly.GetManifestResourceStream(schemaFileName);
            if (xsdStream == null)
                throw new TorsatraException("Can't find xsd schema file: " + DESCRIPTION_XSD_FILE);

            var xmlSettings = new XmlReaderSettings();
            xmlSettings.Schemas.Add(null, XmlReader.Create(xsdStream));
            xmlSettings.ValidationType = ValidationType.Schema;
            XmlReader reader = XmlReader.Create(Path.Combine(bean.Path, DESCRIPTION_FILE), xmlSettings);
            try
            {
                // A missing description element yields an empty description rather than null.
                bean.Description = reader.ReadToDescendant(DESCRIPTION_ELEMENT)
                                       ? reader.ReadElementContentAsString()
                                       : string.Empty;

                reader.ReadToFollowing(BANNER_ELEMENT);
                reader.MoveToAttribute(BANNER_PATH_ATTRIBUTE);
                bean.Banner = CreateMediaFile(reader.Value);

                reader.ReadToNextSibling(GALLERY_ELEMENT);
                bean.ImagesFilesDictionary = new Dictionary<BLMediaFile, BLMediaFile>();
                // The do/while reads the current node as an image before checking, so it runs only
                // when the gallery holds at least one image.
                if (reader.ReadToDescendant(IMAGE_ELEMENT))
                do
                {
                    reader.MoveToAttribute(IMAGE_PATH_ATTRIBUTE);
                    BLMediaFile image = CreateMediaFile(reader.Value);
                    BLMediaFile fullSizeImage = null;

                    // MoveToAttribute returns false when the optional full-size attribute is
                    // absent, so the value stays null.
                    if (reader.MoveToAttribute(FULL_SIZE_PATH_ATTRIBUTE))
                        fullSizeImage = CreateMediaFile(reader.Value);

                    bean.ImagesFilesDictionary.Add(image, fullSizeImage);
                } while (reader.ReadToNextSibling(IMAGE_ELEMENT));


                reader.ReadToFollowing(EPISODES_ELEMENT);
                bean.EpisodeFilesDictionary = new Dictionary<BLMediaFile, ICollection<BLMediaFile>>();
                // Each episode element becomes one dictionary entry: its video-path is the key and
                // its teaser-path children form the value list.
                while (reader.ReadToFollowing(EPISODE_ELEMENT))
                {
                    reader.MoveToAttribute(VIDEO_PATH_ATTRIBUTE);
                    BLMediaFile keyMediaFile = CreateMediaFile(reader.Value);
                    ICollection<BLMediaFile> valueMediaFiles = new List<BLMediaFile>();
                    // Moves back from the video-path attribute to the episode element so
                    // ReadToDescendant can reach its teaser children.
                    reader.MoveToElement();
                    reader.ReadToDescendant(TEASER_ELEMENT);
                    do
                    {
                        reader.MoveToAttribute(TEASER_PATH_ATTRIBUTE);
                        valueMediaFiles.Add(CreateMediaFile(reader.Value));
                    } while (reader.ReadToNextSibling(TEASER_ELEMENT));

                    bean.EpisodeFilesDictionary.Add(keyMediaFile, valueMediaFiles);
                }

            } catch(XmlSchemaValidationException ex)
            {
                MessageHelper.ShowErrorMessage(ex.Message);
                return false;
            }
            finally
            {
                reader.Close();
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the bean from the folder layout alone and leaves the description unchanged.
        /// Sorted file names decide the choices: the first .swf in Banner is the banner, and the
        /// first .flv in each Episode folder is its video.
        /// </summary>
        public void ImportFromDirectoryStructure()
        {
            directoryImportComplete = false;
            string[] bannerFiles = GetDirectoryFiles(BANNER_DIR, "*.swf");
            if (bannerFiles.Length == 0)
            {
                MessageHelper.ShowErrorMessage("Banner must contains one .swf file");
                return;
            }
            bean.Banner = CreateMediaFile(bannerFiles[0]);

            // Previews and full-size images are paired by position in their sorted lists; with 3
            // previews and 2 full-size images, the third preview gets null, and any surplus
            // full-size images are ignored.
            IList<string> imagesPath = GetDirectoryFiles(IMAGES_DIR_PATH, MediaFileUtils.IMAGE_FILE_MASKS);
            IList<string> fullSizeImagesPath = GetDirectoryFiles(FULL_SIZE_IMAGES_DIR_PATH, MediaFileUtils.IMAGE_FILE_MASKS);
            bean.ImagesFilesDictionary = new Dictionary<BLMediaFile, BLMediaFile>(imagesPath.Count);
            for (int i = 0; i < imagesPath.Count; i++)
            {
                BLMediaFile image = CreateMediaFile(imagesPath[i]);
                BLMediaFile fullSizeImage = null;
                if (i < fullSizeImagesPath.Count)
                {
                    fullSizeImage = CreateMediaFile(fullSizeImagesPath[i]);
                }
                bean.ImagesFilesDictionary.Add(image, fullSizeImage);
            }

            // Only folders directly under bean.Path that match "Episode *" are read, in the order
            // Directory.GetDirectories returns them.
            string[] episodesDirPath = Directory.GetDirectories(bean.Path, EPISODE_DIR_MASK, SearchOption.TopDirectoryOnly);
            bean.EpisodeFilesDictionary = new Dictionary<BLMediaFile, ICollection<BLMediaFile>>(episodesDirPath.Length);
            foreach (string episodePath in episodesDirPath)
            {
                string[] flv = GetDirectoryFiles(episodePath, "*.flv");
                if (flv.Length == 0)
                {
                    // An error returns early, leaving the bean partly filled, and Import then
                    // reports failure.
                    MessageHelper.ShowErrorMessage(episodePath + " must contains one .flv file");
                    return;
                }
                BLMediaFile flvMediaFile = CreateMediaFile(flv[0]);
                // Teasers are all .swf files in the folder or, when there are none, all image
                // files; an episode folder with neither produces an error.
                IList<string> teaserFiles = GetDirectoryFiles(episodePath, "*.swf");
                if (teaserFiles.Count == 0)
                {
                    teaserFiles = GetDirectoryFiles(episodePath, MediaFileUtils.IMAGE_FILE_MASKS);
                }
                if (teaserFiles.Count == 0)
                {
                    MessageHelper.ShowErrorMessage(episodePath + " must contains one swf file or image files");
                    return;
                }
                ICollection<BLMediaFile> teaserMediaFiles = new List<BLMediaFile>(teaserFiles.Count);
                foreach (string teaserFile in teaserFiles)
                {
                    teaserMediaFiles.Add(CreateMediaFile(teaserFile));
                }
                bean.EpisodeFilesDictionary.Add(flvMediaFile, teaserMediaFiles);
            }
            directoryImportComplete = true;
        }

        /// <summary>
        /// Runs one search per mask and sorts the combined list, so files matching different masks
        /// interleave by name; the result is read-only.
        /// </summary>
        private IList<string> GetDirectoryFiles(string path, IEnumerable<string> searchMasks)
        {
            List<string> files = new List<string>();
            foreach (string searchMask in searchMasks)
            {
                string[] arr = GetDirectoryFiles(path, searchMask);
                files.AddRange(arr);
            }
            files.Sort();

            return files.AsReadOnly();
        }

        /// <summary>
        /// Searches only the top level of the folder under bean.Path and returns the full paths
        /// sorted.
        /// </summary>
        private string[] GetDirectoryFiles(string path, string searchMask)
        {
            // Directory.GetFiles throws if the folder does not exist, e.g. an import folder with
            // no Banner subfolder.
            string[] files = Directory.GetFiles(Path.Combine(bean.Path, path), searchMask, SearchOption.TopDirectoryOnly);
            Array.Sort(files);
            return files;
        }

        private void WriteMediaFile(string path, BLMediaFile mediaFile)
        {
            string folderPath = Path.Combine(bean.Path, path);
            byte[] content = bean.LoadContent(mediaFile);
            MediaFileUtils.WriteMediaFile(folderPath, mediaFile, content);
        }

        private BLMediaFile CreateMediaFile(string path)
        {
            return MediaFileUtils.CreateMediaFile(Path.Combine(bean.Path, path));
        }

        private void CreateDirectory(string path)
        {
            Directory.CreateDirectory(Path.Combine(bean.Path, path));
        }

        /// <summary>
        /// The folder tree is written before description.xml, and the presence of that file later
        /// makes Import take the XML route.
        /// </summary>
        public void Export()
        {
            ExportToDirectoryStructure();
            ExportToXML();
        }

        /// <summary>
        /// The presence of description.xml decides the route: with it, the XML result is returned;
        /// without it, the folder scan runs and its completion flag is returned, so an error during
        /// the scan yields false.
        /// </summary>
        public bool Import()
        {
            if (File.Exists(Path.Combine(bean.Path, DESCRIPTION_FILE)))
            {
                return ImportFromXML();
            }
            ImportFromDirectoryStructure();

            return directoryImportComplete;
        }
    }
}
