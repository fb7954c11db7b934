// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// Layout item holding other items. Items the designer placed (with a Size) keep their places,
    /// scaled to the group's width; items added without one are stacked below, full width.
    /// </summary>
    public class LayoutGroup : BaseLayoutItem
    {
        private bool groupBordersVisible = true;

        public LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
            Padding = new Utils.Padding(5);
        }

        public LayoutGroupItemCollection Items { get; }

        public bool GroupBordersVisible { get => groupBordersVisible; set { groupBordersVisible = value; Owner?.Relayout(); } }

        /// <summary>
        /// Paint draws no expand button for this flag, unlike DevExpress, which shows one in the
        /// group caption.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }

        public Image CaptionImage { get; set; }

        public GroupElementLocation CaptionImageLocation { get; set; }

        /// <summary>
        /// GetContentBounds applies Padding whether or not borders show and never reads this
        /// setting. In DevExpress, this setting decides whether indents are kept when
        /// GroupBordersVisible is false.
        /// </summary>
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            Items.Add(item);
            return item;
        }

        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text, Name = control.Name + "Item" };
            Items.Add(item);
            item.Control = control;
            return item;
        }

        public LayoutGroup AddGroup(LayoutGroup group)
        {
            Items.Add(group);
            return group;
        }

        public void Add(BaseLayoutItem item) => Items.Add(item);

        public void Clear() => Items.Clear();

        internal override bool HasCaption => groupBordersVisible && TextVisible && !string.IsNullOrEmpty(Text);

        internal override int GetPreferredHeight(int width)
        {
            var content = GetContentBounds(new Rectangle(0, 0, width, 0));
            int height = content.Top + Padding.Bottom + (groupBordersVisible ? 1 : 0);
            int bottom = 0;
            foreach (var item in Items.Where(i => !i.IsHidden))
            {
                bottom = item.Size.IsEmpty ? bottom + item.GetPreferredHeight(content.Width) : Math.Max(bottom, item.Location.Y + item.Size.Height);
            }
            return height + bottom;
        }

        internal override void Arrange(Rectangle bounds, int captionWidth)
        {
            ViewInfo.BoundsRelativeToControl = bounds;
            var content = GetContentBounds(bounds);
            ViewInfo.LabelInfo.TextBounds = HasCaption ? new Rectangle(bounds.X + 6, bounds.Y, bounds.Width - 12, Owner.CaptionHeight(this)) : Rectangle.Empty;
            ViewInfo.BorderInfo.CaptionImageBounds = Rectangle.Empty;
            if (CaptionImage != null && HasCaption)
            {
                int textWidth = TextRenderer.MeasureText(CaptionText, CaptionFont).Width;
                int x = CaptionImageLocation == GroupElementLocation.AfterText ? bounds.X + 8 + textWidth : bounds.X + 6;
                ViewInfo.BorderInfo.CaptionImageBounds = new Rectangle(x, bounds.Y, CaptionImage.Width, CaptionImage.Height);
            }
            var visible = Items.Where(i => !i.IsHidden).ToList();
            foreach (var item in Items)
            {
                item.SetShown(!item.IsHidden && !IsHidden);
            }
            int childCaptionWidth = visible.Where(i => i is LayoutControlItem && i.HasCaption)
                .Select(i => i.TextSize.Width > 0 && i.TextAlignMode != TextAlignModeItem.AutoSize
                    ? i.TextSize.Width
                    : TextRenderer.MeasureText(i.CaptionText, i.CaptionFont).Width + (i.Image?.Width ?? 0))
                .DefaultIfEmpty(0).Max();
            int designWidth = visible.Where(i => !i.Size.IsEmpty).Select(i => i.Location.X + i.Size.Width).DefaultIfEmpty(0).Max();
            int designHeight = visible.Where(i => !i.Size.IsEmpty).Select(i => i.Location.Y + i.Size.Height).DefaultIfEmpty(0).Max();
            double scaleX = designWidth > 0 ? (double)content.Width / designWidth : 1;
            int flowTop = content.Top + designHeight;
            foreach (var item in visible)
            {
                Rectangle itemBounds;
                if (item.Size.IsEmpty)
                {
                    int height = item.GetPreferredHeight(content.Width);
                    itemBounds = new Rectangle(content.Left, flowTop, content.Width, height);
                    flowTop += height;
                }
                else
                {
                    int left = content.Left + (int)Math.Round(item.Location.X * scaleX);
                    int right = content.Left + (int)Math.Round((item.Location.X + item.Size.Width) * scaleX);
                    itemBounds = new Rectangle(left, content.Top + item.Location.Y, right - left, item.Size.Height);
                }
                item.Arrange(itemBounds, childCaptionWidth);
            }
        }

        internal override void Paint(Graphics graphics)
        {
            var bounds = ViewInfo.BoundsRelativeToControl;
            if (groupBordersVisible)
            {
                int captionHeight = HasCaption ? Owner.CaptionHeight(this) : 0;
                graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y + captionHeight / 2, bounds.Width - 1, bounds.Height - captionHeight / 2 - 1);
                if (HasCaption)
                {
                    var textBounds = ViewInfo.LabelInfo.TextBounds;
                    var size = TextRenderer.MeasureText(CaptionText, CaptionFont);
                    int width = size.Width + (CaptionImage != null ? CaptionImage.Width + 4 : 0);
                    using (var brush = new SolidBrush(Owner.BackColor))
                    {
                        graphics.FillRectangle(brush, textBounds.X, textBounds.Y, width, textBounds.Height);
                    }
                    TextRenderer.DrawText(graphics, CaptionText, CaptionFont, new Point(CaptionImageLocation == GroupElementLocation.AfterText || CaptionImage == null ? textBounds.X : textBounds.X + CaptionImage.Width + 2, textBounds.Y), Owner.ForeColor);
                    if (CaptionImage != null)
                    {
                        graphics.DrawImage(CaptionImage, ViewInfo.BorderInfo.CaptionImageBounds);
                    }
                }
            }
            foreach (var item in Items.Where(i => !i.IsHidden))
            {
                item.Paint(graphics);
            }
        }

        internal override void SetShown(bool shown)
        {
            foreach (var item in Items)
            {
                item.SetShown(shown && !item.IsHidden);
            }
        }

        private Rectangle GetContentBounds(Rectangle bounds)
        {
            int top = bounds.Top + (HasCaption ? Owner.CaptionHeight(this) : 0) + (groupBordersVisible ? 1 : 0) + Padding.Top;
            int left = bounds.Left + Padding.Left + (groupBordersVisible ? 1 : 0);
            int right = bounds.Right - Padding.Right - (groupBordersVisible ? 1 : 0);
            return new Rectangle(left, top, Math.Max(0, right - left), Math.Max(0, bounds.Bottom - Padding.Bottom - top));
        }
    }
}
