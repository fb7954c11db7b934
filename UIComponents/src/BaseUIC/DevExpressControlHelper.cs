using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// Settings shared by the Windows Forms editors of the client.
    /// </summary>
    public static class DevExpressControlHelper
    {
        private const int MEMO_EDIT_BORDERS = 6;
        private const int TOOLTIP_INITIAL_DELAY = 500;
        private const int TOOLTIP_AUTO_POP_DELAY = 30000;
        private static readonly Color ReadOnlyBackColor = SystemColors.Control;

        private static ContextMenuStrip editMenu;

        /// <summary>
        /// Gives every text editor under the control the client's edit menu (cut, copy, paste,
        /// select all), unless it has a menu of its own.
        /// </summary>
        public static void IncludeBarManager(Control control)
        {
            foreach (var edit in GetControls(control).OfType<TextEdit>().Where(edit => edit.TextBox.ContextMenuStrip == null))
            {
                edit.TextBox.ContextMenuStrip = GetEditMenu();
            }
        }

        /// <summary>
        /// The editor accepts only text matching the mask's expression and no longer than its
        /// length.
        /// </summary>
        public static void SetTextEditMask(this TextEdit edit, ValidityData mask, bool useMaskAsDisplayFormat = false, bool allowNullInput = false)
        {
            var properties = edit.Properties;
            properties.Mask.MaskType = mask.RegEx ? MaskType.RegEx : MaskType.None;
            properties.Mask.EditMask = mask.RegExpMask;
            properties.Mask.UseMaskAsDisplayFormat = useMaskAsDisplayFormat;
            properties.AllowNullInput = allowNullInput ? DefaultBoolean.True : DefaultBoolean.False;
            if (mask.Length > 0)
            {
                properties.MaxLength = mask.Length;
            }
        }

        /// <summary>
        /// Height of a memo editor showing the given number of lines of the default font.
        /// </summary>
        public static int GetMemoEditHeight(int lines)
        {
            return lines * AppearanceObject.DefaultFont.Height + MEMO_EDIT_BORDERS;
        }

        /// <summary>
        /// Height that shows all of the memo's lines; with scroll bars, the horizontal one is added.
        /// </summary>
        public static int GetMemoEditHeight(MemoEdit memoEdit, bool withScrollBars = false)
        {
            var lines = Math.Max(1, (memoEdit.Text ?? string.Empty).Split('\n').Length);
            var height = lines * memoEdit.Font.Height + MEMO_EDIT_BORDERS;
            return withScrollBars ? height + SystemInformation.HorizontalScrollBarHeight : height;
        }

        public static void SwapNodesValues(TreeListNode first, TreeListNode second, TreeListColumn column)
        {
            var value = first.GetValue(column);
            first.SetValue(column, second.GetValue(column));
            second.SetValue(column, value);
        }

        /// <summary>
        /// Tokens are typed separated by commas.
        /// </summary>
        public static void InitTokenEdit(TokenEdit edit)
        {
            edit.Properties.Separators.Clear();
            edit.Properties.Separators.Add(",");
        }

        /// <summary>
        /// Offers the words as tokens to pick; words already offered are not added twice.
        /// </summary>
        public static void AddTokens(IEnumerable<string> tokens, TokenEdit edit)
        {
            var known = new HashSet<string>(edit.Properties.Tokens.Select(token => token.Description));
            foreach (var token in tokens.Where(token => !string.IsNullOrWhiteSpace(token) && known.Add(token)))
            {
                edit.Properties.Tokens.Add(new TokenEditToken(token, token));
            }
        }

        /// <summary>
        /// Tooltips show HTML and stay long enough to be read.
        /// </summary>
        public static void ConfigureDefaultToolTip(ToolTipController controller)
        {
            controller.AllowHtmlText = true;
            controller.InitialDelay = TOOLTIP_INITIAL_DELAY;
            controller.AutoPopDelay = TOOLTIP_AUTO_POP_DELAY;
        }

        /// <summary>
        /// Read-only editors under the control are drawn grey, so they are told from editable ones.
        /// </summary>
        public static void SetStyleForReadonlyControls(Control control)
        {
            foreach (var edit in GetControls(control).OfType<BaseEdit>().Where(edit => edit.ReadOnly || edit.Properties.ReadOnly))
            {
                edit.Properties.Appearance.BackColor = ReadOnlyBackColor;
            }
        }

        /// <summary>
        /// Makes every editor under the control read-only, and draws it so.
        /// </summary>
        public static void SetReadonly(Control control)
        {
            foreach (var edit in GetControls(control).OfType<BaseEdit>())
            {
                edit.ReadOnly = true;
            }

            SetStyleForReadonlyControls(control);
        }

        /// <summary>
        /// A click into a text editor that is not focused yet focuses it and selects its text.
        /// </summary>
        public static void SetMouseDownEvent(Control control)
        {
            if (control is TextEdit edit)
            {
                edit.TextBox.MouseDown += (sender, args) =>
                {
                    if (args.Button == MouseButtons.Left && !edit.TextBox.Focused)
                    {
                        edit.TextBox.Focus();
                        edit.TextBox.SelectAll();
                    }
                };
            }
        }

        /// <summary>
        /// Hides the item and makes the form shorter by its height.
        /// </summary>
        public static void HideLayoutControlItem(LayoutControlItem item, LayoutControl layoutControl, Form form)
        {
            if (item.Visibility == LayoutVisibility.Never)
            {
                return;
            }

            var height = item.Size.Height > 0 ? item.Size.Height : item.Control?.Height ?? 0;
            layoutControl.BeginUpdate();
            try
            {
                item.Visibility = LayoutVisibility.Never;
            }
            finally
            {
                layoutControl.EndUpdate();
            }

            form.Height -= height;
        }

        private static IEnumerable<Control> GetControls(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var descendant in GetControls(child))
                {
                    yield return descendant;
                }
            }
        }

        private static ContextMenuStrip GetEditMenu()
        {
            if (editMenu != null)
            {
                return editMenu;
            }

            editMenu = new ContextMenuStrip();
            editMenu.Items.Add("Cut", null, (sender, args) => GetMenuTextBox()?.Cut());
            editMenu.Items.Add("Copy", null, (sender, args) => GetMenuTextBox()?.Copy());
            editMenu.Items.Add("Paste", null, (sender, args) => GetMenuTextBox()?.Paste());
            editMenu.Items.Add(new ToolStripSeparator());
            editMenu.Items.Add("Select All", null, (sender, args) => GetMenuTextBox()?.SelectAll());
            editMenu.Opening += (sender, args) =>
            {
                var textBox = GetMenuTextBox();
                var editable = textBox != null && !textBox.ReadOnly;
                editMenu.Items[0].Enabled = editable && textBox.SelectionLength > 0;
                editMenu.Items[1].Enabled = textBox != null && textBox.SelectionLength > 0;
                editMenu.Items[2].Enabled = editable && Clipboard.ContainsText();
            };
            return editMenu;
        }

        private static TextBoxBase GetMenuTextBox()
        {
            return editMenu.SourceControl as TextBoxBase;
        }
    }
}
