using System;
using System.Windows.Forms;

namespace Sirius
{
    /// <summary>
    /// Edits a zone in whole cm. It shows Value with Offset applied; Value keeps the unshifted zone.
    /// </summary>
    public class ZoneEditor : UserControl
    {
        private readonly NumericUpDown shown = new NumericUpDown();
        private double zone;
        private double offset;
        private bool showing;

        public ZoneEditor()
        {
            shown.Dock = DockStyle.Fill;
            Controls.Add(shown);
            Size = new System.Drawing.Size(70, shown.Height);
            shown.ValueChanged += (sender, e) => { if (!showing) zone = (double)shown.Value - offset; };
            ShowZone();
        }

        public double Minimum { get; } = 0;

        public double Maximum { get; } = 250;

        /// <summary>
        /// The zone in cm; a value outside Minimum..Maximum throws
        /// </summary>
        public double Value
        {
            get { return zone; }
            set
            {
                if (value < Minimum || value > Maximum) throw new ArgumentOutOfRangeException("Value", value, "Zone out of range");
                zone = value;
                ShowZone();
            }
        }

        /// <summary>
        /// Added to Value for display only
        /// </summary>
        public double Offset
        {
            get { return offset; }
            set { offset = value; ShowZone(); }
        }

        private void ShowZone()
        {
            showing = true;
            shown.Minimum = (decimal)(Minimum + offset);
            shown.Maximum = (decimal)(Maximum + offset);
            shown.Value = (decimal)(zone + offset);
            showing = false;
        }
    }
}
