/*
 * Opens the image dialog for the selected picture or for a new one, then writes the result back to
 * the document. Show fills a new view model from the first selected shape: alignment, source,
 * pixel size and link target. When the dialog returns true, Save resizes the shape or replaces it,
 * sets its alignment and creates, updates or removes the link around it.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.API.Native;
using DocumentRange = DevExpress.XtraRichEdit.API.Native.DocumentRange;
using Shape = DevExpress.XtraRichEdit.API.Native.Shape;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Image
{
    public class HtmlImageHyperlinkCommand : HtmlEditorCommand
    {
        private HtmlImageViewModel imageViewModel;

        public HtmlImageHyperlinkCommand(HtmlRichEditControl richEditControl) : base(richEditControl)
        {
        }

        public override void Execute(object parameter)
        {
            // Image is not allowed.
            if (RichEditControl.HideImage)
            {
                // When the control hides images, the command returns before any dialog opens.
                return;
            }

            // A new view model on each run means its alignment list is filled only once.
            imageViewModel = new HtmlImageViewModel();

            var result = Show();
            if (result == true)
            {
                Save();
            }
        }

        private bool? Show()
        {
            var shape = GetSelectedShape();
            if (shape != null)
            {
                imageViewModel.Edit();
                // Only Left maps to Left; every other shape alignment is shown as Right.
                imageViewModel.SelectedAlignment = shape.HorizontalAlignment == ShapeHorizontalAlignment.Left
                    ? HtmlImageAlignment.Left
                    : HtmlImageAlignment.Right;
                imageViewModel.Source = RichEditControl.GetRelativeUri(shape);

                var size = shape.Size;
                // The size is cut to whole document units before it is turned into pixels at the
                // control's DPI.
                imageViewModel.ImageWidth = Units.DocumentsToPixels((int)size.Width, RichEditControl.DpiX);
                imageViewModel.ImageHeight = Units.DocumentsToPixels((int)size.Height, RichEditControl.DpiY);

                var link = GetLink();
                if (link != null)
                {
                    imageViewModel.Href = link.NavigateUri;
                }
            }
            else
            {
                imageViewModel.Create();
            }

            var dialog = new HtmlImageWindow(imageViewModel);
            return dialog.ShowDialog();
        }

        private void Save()
        {
            var bookmark = imageViewModel.Source;
            var image = GetSelectedShape();
            if (image != null)
            {
                // Resize only.
                if (image.PictureFormat.PictureUri == bookmark)
                {
                    ResizeShape(image);
                }
                else
                {
                    Document.Delete(image.Range);
                    image = CreateShape();
                }
            }
            else
            {
                image = CreateShape();
            }

            // Any alignment other than Left is written to the shape as Right.
            image.HorizontalAlignment = imageViewModel.SelectedAlignment == HtmlImageAlignment.Left
                ? ShapeHorizontalAlignment.Left
                : ShapeHorizontalAlignment.Right;

            // The selection is moved onto the image before SaveHyperlink and set again after it,
            // so the image is still selected when the command ends.
            Selection = image.Range;
            SaveHyperlink(imageViewModel.Href, image);

            Selection = image.Range;
        }

        private Shape CreateShape()
        {
            return RichEditControl.CreateShape(imageViewModel.Source, imageViewModel.ImageWidth, imageViewModel.ImageHeight);
        }

        private void ResizeShape(Shape shape)
        {
            RichEditControl.ResizeShape(shape, imageViewModel.ImageWidth, imageViewModel.ImageHeight);
        }

        /// <summary>
        /// Follows the same rules as the text hyperlink save, but never changes the text under the
        /// link: a blank URL removes an existing link or creates nothing.
        /// </summary>
        private void SaveHyperlink(string url, Shape image)
        {
            var link = GetLink();
            // Edit or remove.
            if (link != null)
            {
                // Edit.
                if (!string.IsNullOrWhiteSpace(url))
                {
                    link.NavigateUri = url;
                }
                else
                {
                    Document.Hyperlinks.Remove(link);
                }

                return;
            }

            // Create.
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            DocumentRange range = image.Range;
            link = Document.Hyperlinks.Create(range);
            link.NavigateUri = url;
        }

        /// <summary>
        /// Returns the first shape in the selection, or null when the selection holds no shape.
        /// </summary>
        private Shape GetSelectedShape()
        {
            var shapesCollection = Document.Shapes.Get(Selection);
            if (!shapesCollection.Any())
            {
                return null;
            }

            return shapesCollection.First();
        }
    }
}
