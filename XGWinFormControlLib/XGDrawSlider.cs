/*
 * Draws a slider from three plain integers at paint time. The range properties do no clamping and
 * no check that Minimum is below Maximum, so every pixel position is worked out afresh in OnPaint
 * from the current client size and those three values. The constructor's styles make a resize
 * repaint the whole control and send painting through an off-screen buffer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace XGWinFormControlLib
{
    /// <summary>
    /// Owner-drawn slider stepped by XUSpinColorButton. OnPaint draws a track along the longer
    /// side and a thumb at Value's place between Minimum and Maximum; the setters only store, and
    /// the button calls Invalidate after each step.
    /// </summary>
    public class XGDrawSlider : UserControl
    {
        private System.ComponentModel.IContainer components;

        private int _Minimum = 0;
        private int _Maximum = 100;
        private int _Value = 0;

        public XGDrawSlider()
        {
            InitializeComponent();
            // ResizeRedraw is needed because the track and thumb rectangles all derive from the
            // client size; without it a resize would leave the old drawing partly in place.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        [Category("XGDrawSlider"), Description("Minimum")]
        public int Minimum
        {
            get { return _Minimum; }
            set { _Minimum = value; }
        }

        [Category("XGDrawSlider"), Description("Maximum")]
        public int Maximum
        {
            get { return _Maximum; }
            set { _Maximum = value; }
        }

        [Category("XGDrawSlider"), Description("Value")]
        public int Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            int w = ClientRectangle.Width, h = ClientRectangle.Height;
            bool horizontal = w >= h;
            // The track runs along the longer side; the thumb is as long as the shorter side / 2.
            int length = horizontal ? w : h, across = horizontal ? h : w;
            // The thumb has a floor of 4 pixels: a 24-pixel-high slider gets 12, while a 6-pixel
            // one would get 3 and is raised to 4.
            int thumb = across / 2 > 4 ? across / 2 : 4;
            int range = _Maximum - _Minimum;
            // This uses integer arithmetic and multiplies before dividing. For example, width 200,
            // thumb 12, range 0..10 and Value 10 give 188 * 10 / 10 = 188, so the thumb fills
            // 188..199. A zero or negative range pins the thumb at 0.
            int pos = range > 0 ? (length - thumb) * (_Value - _Minimum) / range : 0;

            Rectangle track, knob;
            if (horizontal)
            {
                track = new Rectangle(thumb / 2, h / 2 - 2, w - thumb, 4);
                knob = new Rectangle(pos, 1, thumb, h - 3);
            }
            else
            {
                // A vertical slider has Minimum at the bottom.
                track = new Rectangle(w / 2 - 2, thumb / 2, 4, h - thumb);
                // Here pos is counted up from the bottom edge: pos 0 puts the thumb's top at h -
                // thumb.
                knob = new Rectangle(1, h - thumb - pos, w - 3, thumb);
            }

            using (SolidBrush trackBrush = new SolidBrush(ControlPaint.Dark(this.BackColor)))
            {
                e.Graphics.FillRectangle(trackBrush, track);
            }
            // 90 degrees runs the gradient top to bottom and 0 degrees runs it left to right, so
            // it always crosses the slider rather than running along it.
            using (LinearGradientBrush knobBrush = new LinearGradientBrush(knob, Color.FromArgb(100, 225, 255), Color.FromArgb(0, 0, 150), horizontal ? 90f : 0f))
            {
                e.Graphics.FillRectangle(knobBrush, knob);
            }
            e.Graphics.DrawRectangle(Pens.DarkBlue, knob);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The default 200 x 24 size is wider than high, so a new slider paints horizontally.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(200, 24);
        }
    }
}
