using System.Drawing;

namespace Com.Torsatra.ServiceManager.UIComponents.Properties
{
    /// <summary>
    /// Texts and images of the UIComponents part. The images are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        private const int ICON_SIZE = 16;

        private static Bitmap knowledgebaseArticle;
        private static Bitmap infoImage;

        internal static string DATA_WILL_BE_REPLACED_WITH_NEW_ONES_QUESTION =>
            "The data in the grid will be replaced with new data. Do you want to continue?";

        /// <summary>
        /// Help icon beside a caption.
        /// </summary>
        internal static Bitmap KnowledgebaseArticle => knowledgebaseArticle ??= new Bitmap(ICON_SIZE, ICON_SIZE);

        /// <summary>
        /// Information icon beside a caption.
        /// </summary>
        internal static Bitmap info => infoImage ??= new Bitmap(ICON_SIZE, ICON_SIZE);
    }
}
