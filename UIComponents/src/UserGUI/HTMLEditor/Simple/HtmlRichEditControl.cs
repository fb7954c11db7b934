/*
 * Converts between the editor's document and a small HTML dialect. ExportHtml walks the document
 * text one character at a time. It opens and closes <a> and <font size> around runs that share the
 * same link and size, writes an image for each object character, and writes <br> for each line
 * break. ImportHtml clears the document and rebuilds it from the tokens of TagRegex. It keeps a
 * stack of open font sizes and a stack of open links, and each link's ranges become hyperlinks
 * when its </a> arrives. Both directions map sizes through htmlFontSizes, so a point size survives
 * a round trip only as its nearest HTML size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.UIComponents.WPF.RichEdit;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Import.Html;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple
{
    /// <summary>
    /// Rich editor of simple HTML: text with line breaks, HTML font sizes, links and floating
    /// images. HtmlText reads and writes the document as such HTML.
    /// </summary>
    public class HtmlRichEditControl : CustomRichEditControl
    {
        /// <summary>
        /// HTML size 3 is written without a &lt;font&gt; tag, and its point size is the default for
        /// imported text.
        /// </summary>
        private const int NORMAL_HTML_SIZE = 3;
        /// <summary>
        /// U+FFFC is the Unicode object replacement character. At this character's offset in the
        /// text, ExportHtml looks for a shape to write as an image.
        /// </summary>
        private const char OBJECT_CHARACTER = '\uFFFC';

        /// <summary>
        /// Each match is either a tag or a run of text. For a tag, groups 1 to 3 hold the slash,
        /// the name and the raw attribute text. For text, group 4 holds the run up to the next
        /// '&lt;'.
        /// </summary>
        private static readonly Regex TagRegex = new Regex(@"<(/?)(\w+)([^>]*)>|([^<]+)", RegexOptions.Singleline);
        /// <summary>
        /// Matches name = value, with the value double-quoted, single-quoted or bare, in groups 2,
        /// 3 or 4. Attributes without a value are not matched.
        /// </summary>
        private static readonly Regex AttributeRegex = new Regex(@"(\w+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))");

        private readonly IDictionary<int, float> htmlFontSizes = new HtmlFontSize().CreateHtmlToDocumentFontSizeTable();

        public HtmlRichEditControl()
        {
            FontSize = htmlFontSizes[NORMAL_HTML_SIZE];
            Document.DefaultCharacterProperties.FontSize = htmlFontSizes[NORMAL_HTML_SIZE];
        }

        /// <summary>
        /// The image command does nothing when images are not allowed.
        /// </summary>
        public bool HideImage { get; set; }

        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Address of the server whose files the images name; their addresses are shown relative
        /// to it.
        /// </summary>
        public string ServerUrl { get; set; }

        public string HtmlText
        {
            get => ExportHtml();
            set => ImportHtml(value);
        }

        /// <summary>
        /// The image's address, relative to ServerUrl when it lies under it.
        /// </summary>
        public string GetRelativeUri(Shape shape)
        {
            var uri = shape.PictureFormat.PictureUri ?? string.Empty;
            if (!string.IsNullOrEmpty(ServerUrl) && uri.StartsWith(ServerUrl, StringComparison.OrdinalIgnoreCase))
            {
                // The matched prefix is cut off together with any slashes that follow it, so the
                // result never starts with '/'. The prefix test ignores case.
                return uri.Substring(ServerUrl.Length).TrimStart('/');
            }

            return uri;
        }

        /// <summary>
        /// Inserts an image at the start of the selection; a size in pixels that is not given keeps
        /// the size zero, which shows the picture as it is.
        /// </summary>
        public Shape CreateShape(string source, int? width, int? height)
        {
            var shape = Document.Shapes.InsertPicture(Document.Selection.Start, source);
            ResizeShape(shape, width, height);
            return shape;
        }

        public void ResizeShape(Shape shape, int? width, int? height)
        {
            // A missing width or height becomes 0. Pixels are converted to document units with the
            // control's horizontal and vertical DPI, and AppendImage reverses this conversion.
            shape.Size = new SizeF(Units.PixelsToDocuments(width ?? 0, DpiX), Units.PixelsToDocuments(height ?? 0, DpiY));
        }

        private string ExportHtml()
        {
            var text = Document.Text;
            var html = new StringBuilder();
            Hyperlink openLink = null;
            var openSize = 0;

            // The loop runs one step past the end so that the last pass closes any open <font> and
            // <a> before it breaks.
            for (var offset = 0; offset <= text.Length; offset++)
            {
                // A character belongs to a link when its offset lies in [Start, End).
                var link = offset < text.Length ? Document.Hyperlinks.FirstOrDefault(l => offset >= l.Range.Start.ToInt() && offset < l.Range.End.ToInt()) : null;
                var size = offset < text.Length ? GetHtmlSize(Document.GetFontSize(offset)) : NORMAL_HTML_SIZE;

                // A <font> closes when either the size or the link changes, so it always closes
                // before the </a>. The tags therefore nest as <a><font>...</font></a>.
                if (openSize != 0 && (size != openSize || link != openLink))
                {
                    html.Append("</font>");
                    openSize = 0;
                }

                if (openLink != null && link != openLink)
                {
                    html.Append("</a>");
                    openLink = null;
                }

                if (offset == text.Length)
                {
                    break;
                }

                if (link != null && openLink == null)
                {
                    html.Append("<a href=\"").Append(WebUtility.HtmlEncode(link.NavigateUri)).Append("\">");
                    openLink = link;
                }

                // Normal size writes no tag. For example, sizes 3, 5, 5, 3 give a character, <font
                // size="5">, two characters, </font>, a character.
                if (size != NORMAL_HTML_SIZE && openSize == 0)
                {
                    html.Append("<font size=\"").Append(size).Append("\">");
                    openSize = size;
                }

                var symbol = text[offset];
                switch (symbol)
                {
                    // An object character with no shape anchored at its offset writes nothing.
                    case OBJECT_CHARACTER:
                        AppendImage(html, offset);
                        break;
                    // '\r' is dropped and only '\n' becomes <br>, so a CR LF pair writes a single
                    // break.
                    case '\r':
                        break;
                    case '\n':
                        html.Append("<br>");
                        break;
                    default:
                        html.Append(WebUtility.HtmlEncode(symbol.ToString()));
                        break;
                }
            }

            return html.ToString();
        }

        private void AppendImage(StringBuilder html, int offset)
        {
            var shape = Document.Shapes.FirstOrDefault(s => s.Range.Start.ToInt() == offset);
            if (shape == null)
            {
                return;
            }

            html.Append("<img src=\"").Append(WebUtility.HtmlEncode(shape.PictureFormat.PictureUri)).Append('"');
            // Sizes are truncated to whole document units before conversion. A zero size writes no
            // width or height, which matches CreateShape, where a missing size stays zero.
            var width = Units.DocumentsToPixels((int)shape.Size.Width, DpiX);
            var height = Units.DocumentsToPixels((int)shape.Size.Height, DpiY);
            if (width > 0)
            {
                html.Append(" width=\"").Append(width).Append('"');
            }

            if (height > 0)
            {
                html.Append(" height=\"").Append(height).Append('"');
            }

            // Any alignment other than Left is written as right, mirroring ImportImage, which
            // reads anything other than left as right.
            html.Append(" align=\"").Append(shape.HorizontalAlignment == ShapeHorizontalAlignment.Left ? "left" : "right").Append("\">");
        }

        /// <summary>
        /// Reads the HTML written by ExportHtml (and the same tags from elsewhere); other tags are
        /// dropped with their text kept.
        /// </summary>
        private void ImportHtml(string html)
        {
            // Links are removed one by one from a copied list, so the collection does not change
            // under the loop, and this happens before the text is cleared.
            foreach (var link in Document.Hyperlinks.ToList())
            {
                Document.Hyperlinks.Remove(link);
            }

            Document.Text = string.Empty;

            // The top of each stack is the innermost open <font> size and the innermost open <a>.
            // Unmatched closing tags are ignored because both pops check Count first.
            var sizes = new Stack<float>();
            var links = new Stack<(string Url, List<DocumentRange> Ranges)>();

            foreach (Match match in TagRegex.Matches(html ?? string.Empty))
            {
                if (match.Groups[4].Success)
                {
                    // Raw line breaks in the HTML are not content. Only <br> and </p> make breaks.
                    // Entities are decoded after the breaks have been removed.
                    AppendText(WebUtility.HtmlDecode(match.Groups[4].Value.Replace("\r", string.Empty).Replace("\n", string.Empty)), sizes, links);
                    continue;
                }

                var closing = match.Groups[1].Value == "/";
                var attributes = GetAttributes(match.Groups[3].Value);
                switch (match.Groups[2].Value.ToLowerInvariant())
                {
                    case "br":
                        AppendText("\n", sizes, links);
                        break;
                    // Only the closing </p> adds a break, so <p>a</p><p>b</p> reads as a, break,
                    // b, break.
                    case "p" when closing:
                        AppendText("\n", sizes, links);
                        break;
                    case "font" when closing:
                        if (sizes.Count > 0)
                        {
                            sizes.Pop();
                        }
                        break;
                    case "font":
                        // An unreadable or unknown size repeats the enclosing size, so the later
                        // </font> still pops its own entry. For example, <font size="9"> inside
                        // size 5 stays at size 5.
                        sizes.Push(attributes.TryGetValue("size", out var size) && int.TryParse(size, out var htmlSize) && htmlFontSizes.ContainsKey(htmlSize)
                            ? htmlFontSizes[htmlSize]
                            : sizes.Count > 0 ? sizes.Peek() : htmlFontSizes[NORMAL_HTML_SIZE]);
                        break;
                    case "a" when closing:
                        if (links.Count > 0)
                        {
                            // A link over text of several sizes becomes one link per run.
                            var (url, ranges) = links.Pop();
                            foreach (var range in ranges)
                            {
                                Document.Hyperlinks.Create(range).NavigateUri = url;
                            }
                        }
                        break;
                    case "a":
                        // A link without href gets an empty address. Its ranges collect until the
                        // matching </a>.
                        links.Push((attributes.TryGetValue("href", out var href) ? href : string.Empty, new List<DocumentRange>()));
                        break;
                    case "img":
                        // An image inside a link becomes part of that link through the shape's
                        // range.
                        var shape = ImportImage(attributes);
                        if (links.Count > 0)
                        {
                            links.Peek().Ranges.Add(shape.Range);
                        }
                        break;
                }
            }

            // An empty append gives a range at the end of the document, and that range becomes the
            // selection.
            Document.Selection = Document.AppendText(string.Empty);
        }

        private Shape ImportImage(IDictionary<string, string> attributes)
        {
            // The selection moves to the end first because CreateShape inserts at Selection.Start.
            // Otherwise the image would be placed wherever the selection was left.
            Document.Selection = Document.AppendText(string.Empty);
            var shape = CreateShape(attributes.TryGetValue("src", out var source) ? source : string.Empty, GetInt(attributes, "width"), GetInt(attributes, "height"));
            // Only align="left", in any case, floats the image left. Every other value, or no
            // value, gives right.
            shape.HorizontalAlignment = attributes.TryGetValue("align", out var align) && align.Equals("left", StringComparison.OrdinalIgnoreCase)
                ? ShapeHorizontalAlignment.Left
                : ShapeHorizontalAlignment.Right;
            return shape;
        }

        private void AppendText(string text, Stack<float> sizes, Stack<(string Url, List<DocumentRange> Ranges)> links)
        {
            if (text.Length == 0)
            {
                return;
            }

            // Each run is appended at the end and then sized as a whole, so all text between two
            // tags shares one size.
            var range = Document.AppendText(text);
            // The run joins only the innermost open link, so an outer link gets no ranges for text
            // inside a nested <a>.
            if (links.Count > 0)
            {
                links.Peek().Ranges.Add(range);
            }

            var properties = Document.BeginUpdateCharacters(range);
            properties.FontSize = sizes.Count > 0 ? sizes.Peek() : htmlFontSizes[NORMAL_HTML_SIZE];
            Document.EndUpdateCharacters(properties);
        }

        /// <summary>
        /// The HTML size (1 to 7) whose point size is nearest.
        /// </summary>
        private int GetHtmlSize(float pointSize)
        {
            // Ties go to the first pair in the table's enumeration order, because OrderBy is
            // stable.
            return htmlFontSizes.OrderBy(pair => Math.Abs(pair.Value - pointSize)).First().Key;
        }

        private static int? GetInt(IDictionary<string, string> attributes, string name)
        {
            return attributes.TryGetValue(name, out var value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number)
                ? number
                : (int?)null;
        }

        private static IDictionary<string, string> GetAttributes(string text)
        {
            var attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match match in AttributeRegex.Matches(text))
            {
                // The value comes from whichever of the quoted or bare groups matched. Entities
                // are decoded, and a repeated name keeps its last value.
                var value = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Success ? match.Groups[3].Value : match.Groups[4].Value;
                attributes[match.Groups[1].Value] = WebUtility.HtmlDecode(value);
            }

            return attributes;
        }
    }
}
