// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    /// <summary>Layout item holding one control, with the caption at its left.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        private bool contentVisible = true;
        private bool hiddenByLayout;

        public LayoutControlItem()
        {
        }

        public LayoutControlItem(LayoutControl layoutControl, Control control)
        {
            Control = control;
            layoutControl?.Root.AddItem(this);
        }

        public Control Control
        {
            get => control;
            set
            {
                control = value;
                if (control != null && Owner != null && control.Parent != Owner)
                {
                    Owner.Controls.Add(control);
                }
                Owner?.Relayout();
            }
        }

        /// <summary>Whether the control is shown; a hidden control keeps its cell, caption included.</summary>
        public bool ContentVisible
        {
            get => contentVisible;
            set
            {
                contentVisible = value;
                SetShown(!IsHidden);
                Owner?.Relayout();
            }
        }

        /// <summary>Whether the cell keeps to the control's size instead of stretching it.</summary>
        public bool TrimClientAreaToControl { get; set; }

        public LayoutItemImageOptions ImageOptions => new LayoutItemImageOptions(this);

        /// <summary>Alignment of the control in its cell when the cell is larger than the control may grow.</summary>
        public ContentAlignment ControlAlignment { get; set; } = ContentAlignment.MiddleLeft;

        internal override int GetPreferredHeight(int width)
        {
            int controlHeight = control == null ? 0 : control.Height;
            if (control != null && control.MinimumSize.Height > controlHeight)
            {
                controlHeight = control.MinimumSize.Height;
            }
            int height = Math.Max(controlHeight, Owner.CaptionHeight(this)) + Padding.Height;
            if (SizeConstraintsType == SizeConstraintsType.Custom)
            {
                if (MinSize.Height > 0) height = Math.Max(height, MinSize.Height);
                if (MaxSize.Height > 0) height = Math.Min(height, MaxSize.Height);
            }
            return height;
        }

        internal override void Arrange(Rectangle bounds, int captionWidth)
        {
            base.Arrange(bounds, captionWidth);
            if (control == null)
            {
                return;
            }
            int left = bounds.X + Padding.Left + (HasCaption ? captionWidth + Owner.OptionsItemText.TextToControlDistance : 0);
            int top = bounds.Y + Padding.Top;
            int width = Math.Max(0, bounds.Right - Padding.Right - left);
            int height = Math.Max(0, bounds.Height - Padding.Height);
            if (TrimClientAreaToControl && width > control.Width)
            {
                width = Math.Max(control.Width, control.MinimumSize.Width);
            }
            if (control.MaximumSize.Width > 0 && width > control.MaximumSize.Width)
            {
                width = control.MaximumSize.Width;
            }
            if (!IsStretchedVertically(height))
            {
                top += (height - control.Height) / 2;
                height = control.Height;
            }
            control.Bounds = new Rectangle(left, top, width, height);
        }

        internal override void SetShown(bool shown)
        {
            if (control == null)
            {
                return;
            }
            // Only a control this item hid is shown again, so the caller's own Visible stays in force.
            if (!(shown && contentVisible))
            {
                hiddenByLayout = true;
                control.Visible = false;
            }
            else if (hiddenByLayout)
            {
                hiddenByLayout = false;
                control.Visible = true;
            }
        }

        /// <summary>Multi-line and box-like controls fill the cell's height; single-line editors keep theirs.</summary>
        private bool IsStretchedVertically(int height)
        {
            if (control.MaximumSize.Height > 0 && height > control.MaximumSize.Height)
            {
                return false;
            }
            return !(control is XtraEditors.TextEdit) || control is XtraEditors.MemoEdit || control.MinimumSize.Height > 24;
        }
    }
}
