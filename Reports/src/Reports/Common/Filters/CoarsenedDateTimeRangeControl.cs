/*
 * WinForms control that wraps a date-time range popup and shows a small caption under it
 * describing how older data is grouped. The converter creates it, then calls SetCoarseningConfig
 * to fill in the caption and SetTextVisible to show or hide it as the range changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    class CoarsenedDateTimeRangeControl : UserControl, ILayoutIntegratedControl
    {
        private IContainer components;
        private LabelControl labelControl;

        /// <summary>
        /// The popup is docked to fill the control. The label created in InitializeComponent keeps
        /// its fixed position inside the control, whose height is held at 35.
        /// </summary>
        public CoarsenedDateTimeRangeControl(DateTimeRangePopupControl rangePopupControl)
        {
            InitializeComponent();
            rangePopupControl.Dock = DockStyle.Fill;
            Controls.Add(rangePopupControl);
            
        }

        /// <summary>
        /// The layout item's caption is aligned to the top of this control.
        /// </summary>
        public VertAlignment ItemCaptionVertAlignment
        {
            get
            {
                return VertAlignment.Top;
            }
        }

        public void SetTextVisible(bool visible)
        {
            labelControl.Visible = visible;
        }

        public void SetCoarseningConfig(AccCoarseningConfig config)
        {
            var value = config.GranularityPeriod;
            var name = GetGranularityUnitName(config.GranularityPeriodUnit);
            // With GranularityPeriod 1 and unit Hour the text is just "hours". With 6 it is "6
            // hours".
            var format = value > 1 ? $"{value} {name}" : name;
            labelControl.Text =
                $"Data prior to {config.CoarseningDate:dd.MM.yyyy} grouped by {format}";
        }

        private static string GetGranularityUnitName(DatePeriod period)
        {
            // Hour is special-cased to "hours". Any other unit uses its enum name in lower case.
            return period == DatePeriod.Hour ? "hours" : period.ToString().ToLower();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // labelControl
            // 
            this.labelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.labelControl.Appearance.Options.UseFont = true;
            this.labelControl.Location = new System.Drawing.Point(3, 23);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(54, 11);
            this.labelControl.TabIndex = 0;
            this.labelControl.Text = "labelControl1";
            // 
            // CoarsenedDateTimeRangeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl);
            this.MaximumSize = new System.Drawing.Size(0, 35);
            this.MinimumSize = new System.Drawing.Size(0, 35);
            this.Name = "CoarsenedDateTimeRangeControl";
            this.Size = new System.Drawing.Size(0, 35);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
