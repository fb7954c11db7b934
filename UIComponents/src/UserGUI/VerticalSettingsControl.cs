/*
 * Slider and text box kept in step for one numeric setting. Moving the track bar writes its
 * integer into the box. Leaving the box reads the typed number back through Value, which clamps it
 * and moves the slider. Value reads the box rather than the slider, so it can carry a fraction
 * that the slider rounds.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// One value set with a vertical slider between Min and Max, or typed in the box under it,
    /// with its caption above.
    /// </summary>
    public class VerticalSettingsControl : UserControl
    {
        private readonly LabelControl captionLabel = new LabelControl { Dock = DockStyle.Top };
        private readonly TrackBar trackBar = new TrackBar { Orientation = Orientation.Vertical, Dock = DockStyle.Fill };
        private readonly TextEdit valueEdit = new TextEdit { Dock = DockStyle.Bottom };

        public VerticalSettingsControl()
        {
            Width = 70;
            Height = 200;
            // Docked controls are laid out in reverse order of adding. The Fill track bar, added
            // first, therefore takes the space left by the top caption and the bottom box.
            Controls.Add(trackBar);
            Controls.Add(captionLabel);
            Controls.Add(valueEdit);
            trackBar.ValueChanged += (sender, e) => valueEdit.Text = trackBar.Value.ToString();
            // Writing Value back to itself clamps and tidies what was typed. For example, "7,5"
            // with Max 5 becomes "5", and the slider moves to 5.
            valueEdit.Leave += (sender, e) => Value = Value;
        }

        public string Caption
        {
            get => captionLabel.Text;
            set => captionLabel.Text = value;
        }

        public ValidityData ValueMask
        {
            set => valueEdit.SetTextEditMask(value);
        }

        public int Min
        {
            get => trackBar.Minimum;
            set => trackBar.Minimum = value;
        }

        public int Max
        {
            get => trackBar.Maximum;
            set => trackBar.Maximum = value;
        }

        public int TickFrequency
        {
            get => trackBar.TickFrequency;
            set => trackBar.TickFrequency = value;
        }

        /// <summary>
        /// The typed value, kept between Min and Max; a box that holds no number reads as Min.
        /// </summary>
        public double Value
        {
            get
            {
                // A comma is read as a decimal point. If parsing fails, value is 0, which is then
                // clamped into the range.
                double.TryParse(valueEdit.Text.Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double value);
                return Math.Max(Min, Math.Min(Max, value));
            }
            set
            {
                double kept = Math.Max(Min, Math.Min(Max, value));
                // Setting the slider raises ValueChanged, which writes the integer into the box,
                // and the next line overwrites it with the exact value. Math.Round rounds halves
                // to even, so 2.5 puts the slider at 2 while the box shows 2.5.
                trackBar.Value = (int)Math.Round(kept);
                valueEdit.Text = kept.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}
