/*
 * Draws a horizontal progress bar itself: each property setter stores its value and invalidates,
 * and OnPaint fills from the left edge a share of the client width given by Value between Minimum
 * and Maximum.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TMLProgressBar
{
    /// <summary>
    /// A progress bar drawn as a bar of ProgressBarColor over BackColor in proportion to Value.
    /// </summary>
    public class TMLProgressBar : Control
    {
        private int minimum = 0;
        private int maximum = 100;
        private int value = 0;
        private Color progressBarColor = Color.DarkSlateBlue;

        public TMLProgressBar()
        {
            // Double buffering with all painting in WM_PAINT avoids flicker, and ResizeRedraw
            // repaints the bar whenever the width changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            // Values outside Minimum..Maximum are accepted here; OnPaint clamps them when drawing.
            set { this.value = value; Invalidate(); }
        }

        public Color ProgressBarColor
        {
            get { return progressBarColor; }
            set { progressBarColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // An empty or inverted range draws only the background and avoids division by zero.
            if (maximum <= minimum) return;
            // Example: Minimum 0, Maximum 200, Value 50 and width 300 give part 0.25, a 75-pixel
            // bar.
            double part = (double)(value - minimum) / (maximum - minimum);
            part = part < 0 ? 0 : (part > 1 ? 1 : part);
            using (SolidBrush brush = new SolidBrush(progressBarColor))
                e.Graphics.FillRectangle(brush, 0, 0, (int)(ClientSize.Width * part), ClientSize.Height);
        }
    }
}
