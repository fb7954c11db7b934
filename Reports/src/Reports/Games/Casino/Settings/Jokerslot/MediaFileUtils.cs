/*
 * Creates, names and reads media files on disk for media-file records. WriteMediaFile stores the
 * bytes under the record's file name in a folder. CreateMediaFile makes a record from a path, and
 * ReadMediaFile reads back the whole file that a record's Path points to.
 */
using System.IO;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    internal static class MediaFileUtils
    {
        public const string FLV_FILE_MASK = "*.flv";
        public const string SWF_FILE_EXT = ".swf";
        public const string SWF_FILE_MASK = "*.swf";
        public const string SWF_FILE_DILOG_FILTER = "(*.swf)|*.swf";
        public const string VIDEO_CONTENT_DILOG_FILTER = "(*.flv)|*.flv";
        public const string IMAGES_DILOG_FILTER = "(*.jpg, *.png, *.gif)|*.jpg; *.png; *.gif";
        public const string MEDIA_CONTENT_DILOG_FILTER = "(*.jpg, *.png, *.gif, *.swf)|*.jpg; *.png; *.gif; *.swf";

        public static readonly string[] IMAGE_FILE_MASKS = new string[] { "*.png", "*.jpg" };

        public static void WriteMediaFile(string contextPath, BLMediaFile mediaFile, byte[] content)
        {
            // File.Create replaces any file that already has this name in contextPath, so the old
            // content is lost even when the new content is empty.
            using (var fileStream = File.Create(Path.Combine(contextPath, mediaFile.SourceFileName)))
            {
                // When CollectionUtils.IsEmpty reports the content empty, nothing is written and
                // the new file stays zero bytes long.
                if (!CollectionUtils.IsEmpty(content))
                {
                    fileStream.Write(content, 0, content.Length);
                }
                fileStream.Close();
            }
        }

        public static BLMediaFile CreateMediaFile(string path)
        {
            // The file name is the last path segment and the full path is kept as given. For
            // example, "C:\media\intro.flv" becomes the name "intro.flv" with that full path.
            return new BLMediaFile(Path.GetFileName(path), path);
        }

        public static byte[] ReadMediaFile(BLMediaFile mediaFile)
        {
            return File.ReadAllBytes(mediaFile.Path);
        }
    }
}
