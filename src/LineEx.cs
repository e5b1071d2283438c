using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// Separator line: the whole client area is filled with LineColor, so a control 1 px tall or
    /// wide draws a horizontal or vertical line.
    /// </summary>
    public class LineEx : UserControl
    {
        Color _lineColor = Color.Gray;

        public Color LineColor
        {
            set { _lineColor = value; this.Invalidate(); }
            get { return _lineColor; }
        }

        public LineEx()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(_lineColor))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }
    }
}
