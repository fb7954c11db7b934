// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Shows hints over controls. Controls that have a ToolTip text register here; while the mouse
    /// rests over such a control, GetActiveObjectInfo may supply a text for the point under it.
    /// </summary>
    public class ToolTipController : Component
    {
        private static ToolTipController defaultController;
        private readonly ToolTip toolTip = new ToolTip();
        private Control hintControl;
        private object shownObject;

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>Controller of every control that sets no own controller.</summary>
        public static ToolTipController DefaultController => defaultController ?? (defaultController = new ToolTipController());

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public bool AllowHtmlText { get; set; }

        public int InitialDelay { get => toolTip.InitialDelay; set => toolTip.InitialDelay = value; }

        public int AutoPopDelay { get => toolTip.AutoPopDelay; set => toolTip.AutoPopDelay = value; }

        public void ShowHint(string text, Control control, ToolTipLocation location)
        {
            HideHint();
            if (string.IsNullOrEmpty(text) || control == null)
            {
                return;
            }
            hintControl = control;
            toolTip.Show(text, control, new Point(0, control.Height));
        }

        public void HideHint()
        {
            if (hintControl != null && !hintControl.IsDisposed)
            {
                toolTip.Hide(hintControl);
            }
            hintControl = null;
        }

        /// <summary>Sets the plain hint of a control.</summary>
        public void SetToolTip(Control control, string text) => toolTip.SetToolTip(control, text);

        /// <summary>Asks GetActiveObjectInfo for the hint at a point of a control and shows it.</summary>
        internal void ShowHintAt(Control control, Point point)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, point);
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info != null)
            {
                if (!ReferenceEquals(hintControl, control) || !Equals(shownObject, args.Info.Object))
                {
                    shownObject = args.Info.Object;
                    hintControl = control;
                    toolTip.Show(args.Info.Text, control, new Point(point.X, point.Y + 20));
                }
            }
            else if (ReferenceEquals(hintControl, control))
            {
                shownObject = null;
                HideHint();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
