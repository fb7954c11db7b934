// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// Container that places its controls by the layout items of its Root group, draws the items'
    /// captions and group borders, and scrolls when the items need more height than it has.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        private LayoutControlGroup root;
        private int updateCount;
        private bool arranging;

        public LayoutControl()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            ResizeRedraw = true;
            Root = new LayoutControlGroup { GroupBordersVisible = false, TextVisible = false };
        }

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null)
                {
                    root.RootOwner = null;
                }
                root = value;
                if (root != null)
                {
                    root.RootOwner = this;
                    Attach(root);
                }
            }
        }

        /// <summary>Every item of the layout, groups included, Root first.</summary>
        public IList<BaseLayoutItem> Items
        {
            get
            {
                var items = new List<BaseLayoutItem>();
                Collect(root, items);
                return items;
            }
        }

        /// <summary>
        /// Only stored: LayoutControl itself shows no customization menu or form. In DevExpress,
        /// setting this to true lets users open the customization form from a right-click menu.
        /// </summary>
        public bool AllowCustomization { get; set; }

        public IDXMenuManager MenuManager { get; set; }

        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();

        public int ClientHeight => ClientSize.Height;

        public void BeginUpdate() => updateCount++;

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                Relayout();
            }
        }

        void ISupportInitialize.BeginInit() => BeginUpdate();

        void ISupportInitialize.EndInit() => EndUpdate();

        /// <summary>Removes every item from the layout and their controls from this container.</summary>
        public void Clear()
        {
            BeginUpdate();
            foreach (var item in Items.OfType<LayoutControlItem>())
            {
                if (item.Control != null && !item.Control.IsDisposed)
                {
                    Controls.Remove(item.Control);
                }
            }
            root.Clear();
            EndUpdate();
        }

        public LayoutControlItem AddItem(string text, Control control) => root.AddItem(text, control);

        public Control GetControlByName(string name) => Controls.Find(name, true).FirstOrDefault();

        public LayoutControlItem GetItemByControl(Control control) => Items.OfType<LayoutControlItem>().FirstOrDefault(item => item.Control == control);

        public void HideItem(BaseLayoutItem item) => item.Visibility = Utils.LayoutVisibility.OnlyInCustomization;

        /// <summary>The innermost shown item at a point of this control.</summary>
        public BaseLayoutHitInfo CalcHitInfo(Point point)
        {
            BaseLayoutItem found = null;
            foreach (var item in Items.Where(i => !IsHiddenInTree(i)))
            {
                if (item.ViewInfo.BoundsRelativeToControl.Contains(point))
                {
                    found = item;
                }
            }
            return new BaseLayoutHitInfo(found);
        }

        /// <summary>Places every item again and repaints.</summary>
        public void Relayout()
        {
            if (updateCount > 0 || arranging || root == null)
            {
                return;
            }
            arranging = true;
            try
            {
                int width = Width - (BorderStyle == BorderStyle.None ? 0 : 2);
                int preferred = root.GetPreferredHeight(width);
                if (preferred > Height)
                {
                    width -= SystemInformation.VerticalScrollBarWidth;
                    preferred = root.GetPreferredHeight(width);
                }
                int height = Math.Max(Height, preferred);
                AutoScrollMinSize = preferred > Height ? new Size(0, preferred) : Size.Empty;
                var scroll = AutoScrollPosition;
                root.Arrange(new Rectangle(scroll.X, scroll.Y, width, height), 0);
            }
            finally
            {
                arranging = false;
            }
            Invalidate();
        }

        internal void Attach(BaseLayoutItem item)
        {
            if (item is LayoutControlItem controlItem && controlItem.Control != null && controlItem.Control.Parent != this)
            {
                Controls.Add(controlItem.Control);
            }
            if (item is LayoutGroup group)
            {
                foreach (var child in group.Items)
                {
                    Attach(child);
                }
            }
            Relayout();
        }

        internal int CaptionHeight(BaseLayoutItem item) => item.HasCaption ? TextRenderer.MeasureText("Wg", item.CaptionFont).Height : 0;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Relayout();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Relayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            root?.Paint(e.Graphics);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var item = CalcHitInfo(e.Location).Item;
            string tip = null;
            if (item != null)
            {
                tip = item.ViewInfo.LabelInfo.ImageBounds.Contains(e.Location) && item.OptionsToolTip.IconToolTip != null
                    ? item.OptionsToolTip.IconToolTip
                    : item.OptionsToolTip.ToolTip;
            }
            ToolTipController.DefaultController.SetToolTip(this, tip);
        }

        private static void Collect(BaseLayoutItem item, List<BaseLayoutItem> items)
        {
            if (item == null)
            {
                return;
            }
            items.Add(item);
            if (item is LayoutGroup group)
            {
                foreach (var child in group.Items)
                {
                    Collect(child, items);
                }
            }
        }

        private static bool IsHiddenInTree(BaseLayoutItem item)
        {
            for (var current = item; current != null; current = current.Parent)
            {
                if (current.IsHidden)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
