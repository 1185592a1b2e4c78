/*
 * Draws a square button whose visible and clickable area follows a custom outline, turned in
 * 45-degree steps, with a small icon picked by the inherited _Type value. The constructor and
 * OnResize keep width equal to height, because every shape coordinate is a fraction of the client
 * size. Each OnPaint rebuilds the four GraphicsPath fields from the current size, Rotation and
 * _Type. It then rotates the outline, makes it the control's Region, and fills it with a
 * two-colour linear gradient chosen from Enabled, Highlighted and the inherited _State. Setting
 * Clicked or Rotation invalidates the control, so the next paint rebuilds everything from scratch.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace XGWinFormControlLib
{
    /// <summary>
    /// Colours, border colours, SmoothingQuality, _Type, _State and Highlighted come from
    /// XUColorButton; this class adds the outline and icon geometry, the rotation and the cursor
    /// changes.
    /// </summary>
    public class XGShapedButton : XUColorButton
    {
        /// <summary>
        /// Container created in InitializeComponent and released by Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Outer outline of the button, rebuilt on every paint, transformed by Rotation and also
        /// used as the control's Region, so it decides both where the gradient is drawn and where
        /// the control receives the mouse.
        /// </summary>
        private GraphicsPath path;
        /// <summary>
        /// Icon shape used only when _Type is None; unlike innerPath0 and innerPath1 it is rotated
        /// together with the outline.
        /// </summary>
        private GraphicsPath innerPath;
        /// <summary>
        /// First icon part for every _Type other than None; it is never rotated, only placed
        /// horizontally by sX and shifted down one pixel in the Clicked state.
        /// </summary>
        private GraphicsPath innerPath0;
        /// <summary>
        /// Second icon part, filled only for Pause, Home and Focus; it stays empty for the other
        /// types.
        /// </summary>
        private GraphicsPath innerPath1;
        /// <summary>
        /// Backing field written by the Clicked setter and directly by OnMouseDown and OnMouseUp.
        /// </summary>
        private bool _clicked = false;
        /// <summary>
        /// Starts at Degree0, so a new button draws its outline unrotated.
        /// </summary>
        private RotAngle _rotation = RotAngle.Degree0;

        /// <summary>
        /// Eight steps of 45 degrees; the odd steps (45, 135, 225, 315) also scale the outline down
        /// so its rotated diagonal fits in the square, while the others only rotate it.
        /// </summary>
        public enum RotAngle
        {
            Degree0,
            Degree45,
            Degree90,
            Degree135,
            Degree180,
            Degree225,
            Degree270,
            Degree315
        }

        /// <summary>
        /// Only the designer container is disposed here; the path fields are replaced at the next
        /// paint rather than released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Writing the property, unlike writing the field, queues a repaint through Invalidate.
        /// </summary>
        public bool Clicked
        {
            get { return this._clicked; }
            set { this._clicked = value; this.Invalidate(); }
        }

        /// <summary>
        /// A new value takes effect at the next OnPaint, which Invalidate requests immediately.
        /// </summary>
        public RotAngle Rotation
        {
            get { return this._rotation; }
            set { this._rotation = value; this.Invalidate(); }
        }

        /// <summary>
        /// InitializeComponent must run first so that components exists before Dispose can be
        /// called.
        /// </summary>
        public XGShapedButton()
        {
            InitializeComponent();

            // Uses Width as the side, so a default size of 100x60 becomes 100x100.
            if (this.Width != this.Height) { this.Height = this.Width; }
        }

        /// <summary>
        /// The border and fore colours are assigned before the base handler runs, replacing
        /// whatever the caller set in the designer for these four properties.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            DefaultColor = false;
            NormalBorderColor = Color.LightSteelBlue;
            ClickedBorderColor = Color.LightSteelBlue;
            this.ForeColor = Color.WhiteSmoke;
            base.OnLoad(e);
        }

        /// <summary>
        /// Grows the smaller side to match the larger one, e.g. a resize to 80x50 becomes 80x80;
        /// assigning Height or Width raises another resize, which finds the sides equal and changes
        /// nothing.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (this.Width > this.Height) { this.Height = this.Width; }
            else if (this.Height > this.Width) { this.Width = this.Height; }

            base.OnResize(e);
        }

        /// <summary>
        /// Each paint rebuilds all geometry from the client size, so resizing, Rotation or _Type
        /// changes need no other bookkeeping; the order is paths, then transforms, then Region,
        /// then filling.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics grDC = pevent.Graphics;

            // Maps the inherited quality setting onto GDI+ smoothing; any value not listed leaves
            // the Graphics default in place.
            switch (this.SmoothingQuality)
            {
                case SmoothingQualities.None: grDC.SmoothingMode = SmoothingMode.Default;
                    break;
                case SmoothingQualities.HighSpeed: grDC.SmoothingMode = SmoothingMode.HighSpeed;
                    break;
                case SmoothingQualities.AntiAlias: grDC.SmoothingMode = SmoothingMode.AntiAlias;
                    break;
                case SmoothingQualities.HighQuality: grDC.SmoothingMode = SmoothingMode.HighQuality;
                    break;
            }

            #region 선언
            //폭과 높이 구함
            int w = this.ClientRectangle.Width, h = this.ClientRectangle.Height;

            // 폭과 높이 중 작은 것으로 내부 원 반지름 구함
            int r = ((w > h) ? h : w) / 7 * 3;

            //외곽선 규격화
            int penSize = r / 30;
            // With w = h = 70, r = 70 / 7 * 3 = 30 and penSize = 1; at 140 r is 60 and penSize 2;
            // at 50 r is 21, r / 30 is 0, and the clamp raises it to 1 so Focus strokes stay
            // visible.
            if (penSize < 1) { penSize = 1; }

            // Fore-colour brush used directly by the None branches; the other icon branches draw
            // with a fresh SolidBrush of the same colour.
            Brush brush = new SolidBrush(this.ForeColor);
            //폭: 높이(가로:세로)와 같은 비율. 행과 열의 개수를 조정해 비율을 유지
            int size = 11;
            // Gradient start (x0, y0) and end (x1, y1); every branch of the Rotation switch,
            // default included, assigns all four before they are read.
            int x0, y0, x1, y1;

            // Holds the rotation, and for diagonal angles the scale as well, applied to path and
            // innerPath.
            Matrix matrix = new Matrix();
            // The previous paint's paths are released before they are rebuilt.
            if (path != null) { path.Dispose(); innerPath.Dispose(); innerPath0.Dispose(); innerPath1.Dispose(); }
            // All four paths are created together here, which is why the check above only needs to
            // test path before disposing the other three.
            path = new GraphicsPath();
            innerPath = new GraphicsPath();
            innerPath0 = new GraphicsPath();
            innerPath1 = new GraphicsPath();

            //Graphics Path
            path.AddArc(0, 0, w * 2, h * 2, 180, 90);
            // With w = h = 90 the arc just added runs from (0, 90) to (90, 0) on an ellipse
            // centred at (90, 90); this line drops to (90, 60), the next arc cuts a concave
            // quarter circle of radius 30 back to (60, 90), and the last line returns along the
            // bottom to (0, 90), which FillPath closes.
            path.AddLine(w, 0, w, h / 3 * 2);
            path.AddArc(w / 3 * 2, h / 3 * 2, w / 3 * 2, h / 3 * 2, 270, -90);
            path.AddLine(w - w / 3, h, 0, h);

            // Horizontal centre of the icon; this starting value is overwritten by the switch
            // below and is only left standing by the default branch.
            int sX = w / 8 * 5;

            // The icon is not rotated, so its x position is picked per angle instead: with w = 96,
            // w / 8 * 2 = 24, Degree135 gives 96 / 9 * 6 = 60 and Degree315 gives 96 / 9 * 3 = 30.
            switch (this.Rotation)
            {
                case RotAngle.Degree0:
                    sX = w / 8 * 2;
                    break;
                case RotAngle.Degree45:
                    sX = w / 8 * 2;
                    break;
                case RotAngle.Degree90:
                    sX = w / 8 * 2;
                    break;
                case RotAngle.Degree135:
                    sX = w / 9 * 6;
                    break;
                case RotAngle.Degree180:
                    sX = w / 8 * 2;
                    break;
                case RotAngle.Degree225:
                    sX = w / 8 * 2;
                    break;
                case RotAngle.Degree270:
                    sX = w / 8 * 2;
                    break;
                case RotAngle.Degree315:
                    sX = w / 9 * 3;
                    break;
                default:
                    sX = w / 8 * 5;
                    break;
            }

            // Each case first shrinks r to its own icon size, then builds the icon around (sX, h /
            // 2); all coordinates use integer division, so sizes round down.
            switch (this._Type)
            {
                case SpecialButtonTypes.None:
                    // Small right-angled triangle with corners (w/2, h/2), (2w/3, h/2) and (w/2,
                    // 2h/3), placed at the control centre rather than at sX.
                    innerPath.AddLine(w / 2, h / 2, w / 3 * 2, h / 2);
                    innerPath.AddLine(w / 3 * 2, h / 2, w / 2, h / 3 * 2);
                    innerPath.AddLine(w / 2, h / 3 * 2, w / 2, h / 2);
                    break;
                case SpecialButtonTypes.Go:
                    // With r = 30, r becomes 30 / 7 * 3 = 12; for w = h = 70 and sX = 16 the
                    // right-pointing triangle has corners (13, 29), (25, 35) and (13, 41), shifted
                    // right by w / 20 = 3.
                    r = r / 7 * 3;
                    innerPath0.AddLine(sX - r / 2 + w / 20, h / 2 - r / 2, sX + r / 2 + w / 20, h / 2);
                    innerPath0.AddLine(sX + r / 2 + w / 20, h / 2, sX - r / 2 + w / 20, h / 2 + r / 2);
                    innerPath0.AddLine(sX - r / 2 + w / 20, h / 2 + r / 2, sX - r / 2 + w / 20, h / 2 - r / 2);
                    break;
                case SpecialButtonTypes.Stop:
                    // Square of side r around (sX, h / 2); with r = 30 the side is 10.
                    r = r / 3;
                    innerPath0.AddLine(sX - r / 2, h / 2 - r / 2, sX + r / 2, h / 2 - r / 2);
                    innerPath0.AddLine(sX + r / 2, h / 2 - r / 2, sX + r / 2, h / 2 + r / 2);
                    innerPath0.AddLine(sX + r / 2, h / 2 + r / 2, sX - r / 2, h / 2 + r / 2);
                    innerPath0.AddLine(sX - r / 2, h / 2 + r / 2, sX - r / 2, h / 2 - r / 2);
                    break;
                case SpecialButtonTypes.Pause:
                    // Two bars, each r / 3 wide and r tall, at the left and right edges of an
                    // r-wide box; with r = 10 they span sX-5..sX-2 and sX+2..sX+5.
                    r = r / 3;
                    innerPath0.AddLine(sX - r / 2, h / 2 - r / 2, sX - r / 2 + r / 3, h / 2 - r / 2);
                    innerPath0.AddLine(sX - r / 2 + r / 3, h / 2 - r / 2, sX - r / 2 + r / 3, h / 2 + r / 2);
                    innerPath0.AddLine(sX - r / 2 + r / 3, h / 2 + r / 2, sX - r / 2, h / 2 + r / 2);
                    innerPath0.AddLine(sX - r / 2, h / 2 + r / 2, sX - r / 2, h / 2 - r / 2);

                    innerPath1.AddLine(sX + r / 2 - r / 3, h / 2 - r / 2, sX + r / 2, h / 2 - r / 2);
                    innerPath1.AddLine(sX + r / 2, h / 2 - r / 2, sX + r / 2, h / 2 + r / 2);
                    innerPath1.AddLine(sX + r / 2, h / 2 + r / 2, sX + r / 2 - r / 3, h / 2 + r / 2);
                    innerPath1.AddLine(sX + r / 2 - r / 3, h / 2 + r / 2, sX + r / 2 - r / 3, h / 2 - r / 2);
                    break;
                case SpecialButtonTypes.Right:
                    // Same triangle as Go but with r scaled by 2/5 instead of 3/7, e.g. r = 36
                    // gives 14 here and 15 for Go.
                    r = r / 5 * 2;
                    innerPath0.AddLine(sX - r / 2 + w / 20, h / 2 - r / 2, sX + r / 2 + w / 20, h / 2);
                    innerPath0.AddLine(sX + r / 2 + w / 20, h / 2, sX - r / 2 + w / 20, h / 2 + r / 2);
                    innerPath0.AddLine(sX - r / 2 + w / 20, h / 2 + r / 2, sX - r / 2 + w / 20, h / 2 - r / 2);
                    break;
                case SpecialButtonTypes.Left:
                    r = r / 5 * 2;
                    // Mirror of Right: the tip is at the left at (sX - r/2, h/2) and the whole
                    // triangle is shifted left by w / 30.
                    innerPath0.AddLine(sX - r / 2 - w / 30, h / 2, sX + r / 2 - w / 30, h / 2 - r / 2);
                    innerPath0.AddLine(sX + r / 2 - w / 30, h / 2 - r / 2, sX + r / 2 - w / 30, h / 2 + r / 2);
                    innerPath0.AddLine(sX + r / 2 - w / 30, h / 2 + r / 2, sX - r / 2 - w / 30, h / 2);
                    break;
                case SpecialButtonTypes.Up:
                    r = r / 5 * 2;
                    // Tip at the top centre (sX, h/2 - r/2), base along h/2 + r/2.
                    innerPath0.AddLine(sX - r / 2, h / 2 + r / 2, sX, h / 2 - r / 2);
                    innerPath0.AddLine(sX, h / 2 - r / 2, sX + r / 2, h / 2 + r / 2);
                    innerPath0.AddLine(sX + r / 2, h / 2 + r / 2, sX - r / 2, h / 2 + r / 2);
                    break;
                case SpecialButtonTypes.Down:
                    r = r / 5 * 2;
                    // Base along h/2 - r/2, tip at the bottom centre (sX, h/2 + r/2).
                    innerPath0.AddLine(sX - r / 2, h / 2 - r / 2, sX + r / 2, h / 2 - r / 2);
                    innerPath0.AddLine(sX + r / 2, h / 2 - r / 2, sX, h / 2 + r / 2);
                    innerPath0.AddLine(sX, h / 2 + r / 2, sX - r / 2, h / 2 - r / 2);
                    break;
                case SpecialButtonTypes.Home:
                    r = r / 7 * 3;

                    // Upper part: a sloped polygon from (sX - r/2, h/2 - r/6) up to an apex at sX
                    // and down to (sX + r/2, h/2 - r/6), with a small rectangular tab rising from
                    // the right slope between sX + r/6 and sX + r/3.
                    innerPath0.AddLine(sX - r / 2, h / 2 - r / 6, sX, h / 2 - r / 2);
                    innerPath0.AddLine(sX, h / 2 - r / 2, sX + r / 6, h / 2 - r / 2 + r / 9);
                    innerPath0.AddLine(sX + r / 6, h / 2 - r / 2 + r / 9, sX + r / 6, h / 2 - r / 2);
                    innerPath0.AddLine(sX + r / 6, h / 2 - r / 2, sX + r / 3, h / 2 - r / 2);
                    innerPath0.AddLine(sX + r / 3, h / 2 - r / 2, sX + r / 3, h / 2 - r / 2 + r / 9 * 2);
                    innerPath0.AddLine(sX + r / 3, h / 2 - r / 2 + r / 9 * 2, sX + r / 2, h / 2 - r / 6);
                    innerPath0.AddLine(sX + r / 2, h / 2 - r / 6, sX - r / 2, h / 2 - r / 6);

                    // Lower part: a block inset r / 10 from each side and starting r / 16 below
                    // the upper part, with a rectangular gap r / 3 tall cut into its bottom edge
                    // roughly between sX - r/4 and sX.
                    innerPath1.AddLine(sX - r / 2 + r / 10, h / 2 - r / 6 + r / 16, sX + r / 2 - r / 10, h / 2 - r / 6 + r / 16);
                    innerPath1.AddLine(sX + r / 2 - r / 10, h / 2 - r / 6 + r / 16, sX + r / 2 - r / 10, h / 2 + r / 2);
                    innerPath1.AddLine(sX + r / 2 - r / 10, h / 2 + r / 2, sX + r / 2 - r / 8 * 4, h / 2 + r / 2);

                    innerPath1.AddLine(sX + r / 2 - r / 8 * 4, h / 2 + r / 2, sX + r / 2 - r / 8 * 4, h / 2 + r / 2 - r / 3);
                    innerPath1.AddLine(sX + r / 2 - r / 8 * 4, h / 2 + r / 2 - r / 3, sX + r / 2 - r / 8 * 6, h / 2 + r / 2 - r / 3);

                    innerPath1.AddLine(sX + r / 2 - r / 8 * 6, h / 2 + r / 2 - r / 3, sX + r / 2 - r / 8 * 6, h / 2 + r / 2);

                    innerPath1.AddLine(sX + r / 2 - r / 8 * 6, h / 2 + r / 2, sX - r / 2 + r / 10, h / 2 + r / 2);
                    break;
                case SpecialButtonTypes.Focus:
                    // With r = 30 and w = h = 70, r becomes 16; the outer ring is 16 - 3 = 13
                    // across, the inner ring 16 - 7 = 9 and the filled centre 16 - 11 = 5.
                    r = r / 7 * 4;
                    innerPath0.AddLine(sX, h / 2 - r / 2, sX, h / 2 + r / 2);
                    // The ellipses are inset by w / 40 and w / 20 on each side so they stay inside
                    // the r-long cross lines drawn through (sX, h / 2).
                    innerPath0.AddEllipse(sX - r / 2 + w / 40, h / 2 - r / 2 + h / 40, r - w / 20, r - h / 20);
                    innerPath0.AddLine(sX - r / 2, h / 2, sX + r / 2, h / 2);
                    innerPath0.AddEllipse(sX - r / 2 + w / 20, h / 2 - r / 2 + h / 20, r - w / 10, r - h / 10);

                    // Filled centre dot; innerPath0 is stroked with penSize, not filled.
                    innerPath1.AddEllipse(sX - r / 2 + w / 12, h / 2 - r / 2 + h / 12, r - w / 6, r - h / 6);
                    break;
            }

            // Chooses the gradient axis and transforms path and innerPath; innerPath0 and
            // innerPath1 are left out and keep their upright orientation.
            switch (this.Rotation)
            {
                case RotAngle.Degree0:
                    #region Degree_0
                    // On an 11-step grid: with w = h = 110, w / 11 = 10 gives a gradient from
                    // (100, 100) in colour C to (30, 30) in colour D.
                    int x1_0 = 10, y1_0 = 3;

                    x0 = w / size * x1_0; y0 = h / size * x1_0;
                    x1 = w / size * y1_0; y1 = h / size * y1_0;
                    #endregion
                    break;
                case RotAngle.Degree45:
                    #region Degree_45
                    // w divided by the diagonal; for a square this is about 0.707, so a 100-pixel
                    // outline shrinks to about 70.7 and its 45-degree rotation still fits.
                    double w_2_45 = w / (Math.Sqrt(w * w + h * h));
                    double h_2_45 = h / (Math.Sqrt(w * w + h * h));

                    matrix.RotateAt(45, new PointF(this.Width / 2, this.Height / 2));
                    // Prepend makes the scale act on the points before the rotation about the
                    // control centre.
                    matrix.Scale((float)w_2_45, (float)h_2_45, MatrixOrder.Prepend);

                    path.Transform(matrix);
                    innerPath.Transform(matrix);

                    // The gradient axis is read from the transformed outline's bounds because its
                    // corners no longer sit on the fixed 11-step grid.
                    RectangleF rectangle45 = path.GetBounds();

                    // Vertical gradient from the bottom edge up to the top at half of Right; the
                    // cast truncates Right before the integer halving, e.g. 85.3 becomes 85 and
                    // then 42.
                    x0 = (int)rectangle45.Right / 2; y0 = (int)rectangle45.Bottom;
                    x1 = (int)rectangle45.Right / 2; y1 = (int)rectangle45.Top;
                    #endregion
                    break;
                case RotAngle.Degree90:
                    #region Degree_90
                    int x1_90 = 10, y1_90 = 2;

                    // For w = h = 110 the gradient runs from (20, 100) to (100, 20), the Degree0
                    // axis turned a quarter turn.
                    x0 = w / size * y1_90; y0 = h / size * x1_90;
                    x1 = w / size * x1_90; y1 = h / size * y1_90;

                    matrix.RotateAt(90, new PointF(this.Width / 2, this.Height / 2));
                    path.Transform(matrix);

                    innerPath.Transform(matrix);
                    #endregion
                    break;
                case RotAngle.Degree135:
                    #region Degree_135
                    // Same shrink factor as Degree45, applied before a 135-degree turn.
                    double w_2_135 = w / (Math.Sqrt(w * w + h * h));
                    double h_2_135 = h / (Math.Sqrt(w * w + h * h));

                    matrix.RotateAt(135, new PointF(this.Width / 2, this.Height / 2));
                    matrix.Scale((float)w_2_135, (float)h_2_135, MatrixOrder.Prepend);

                    path.Transform(matrix);
                    innerPath.Transform(matrix);

                    RectangleF rectangle135 = path.GetBounds();

                    // Horizontal gradient from the left edge to the right edge at half of Bottom.
                    x0 = (int)rectangle135.Left; y0 = (int)rectangle135.Bottom / 2;
                    x1 = (int)rectangle135.Right; y1 = (int)rectangle135.Bottom / 2;
                    #endregion
                    break;
                case RotAngle.Degree180:
                    #region Degree_180
                    int x1_180 = 10, y1_180 = 2;
                    // For w = h = 110 the gradient runs from (20, 20) to (100, 100), the reverse
                    // of Degree0.
                    x0 = w / size * y1_180; y0 = h / size * y1_180;
                    x1 = w / size * x1_180; y1 = h / size * x1_180;

                    matrix.RotateAt(180, new PointF(this.Width / 2, this.Height / 2));
                    path.Transform(matrix);
                    innerPath.Transform(matrix);
                    #endregion
                    break;
                case RotAngle.Degree225:
                    #region Degree_225
                    // Same shrink factor as Degree45, applied before a 225-degree turn.
                    double w_2_225 = w / (Math.Sqrt(w * w + h * h));
                    double h_2_225 = h / (Math.Sqrt(w * w + h * h));

                    matrix.RotateAt(225, new PointF(this.Width / 2, this.Height / 2));
                    matrix.Scale((float)w_2_225, (float)h_2_225, MatrixOrder.Prepend);

                    path.Transform(matrix);
                    innerPath.Transform(matrix);

                    RectangleF rectangle225 = path.GetBounds();

                    // Vertical gradient from top to bottom, the reverse of Degree45.
                    x0 = (int)rectangle225.Right / 2; y0 = (int)rectangle225.Top;
                    x1 = (int)rectangle225.Right / 2; y1 = (int)rectangle225.Bottom;
                    #endregion
                    break;
                case RotAngle.Degree270:
                    #region Degree_270
                    int x1_270 = 10, y1_270 = 2;

                    // For w = h = 110 the gradient runs from (100, 20) to (20, 100).
                    x0 = w / size * x1_270; y0 = h / size * y1_270;
                    x1 = w / size * y1_270; y1 = h / size * x1_270;

                    matrix.RotateAt(270, new PointF(this.Width / 2, this.Height / 2));
                    path.Transform(matrix);
                    innerPath.Transform(matrix);
                    #endregion
                    break;
                case RotAngle.Degree315:
                    #region Degree_315
                    // Same shrink factor as Degree45, applied before a 315-degree turn.
                    double w_2_315 = w / (Math.Sqrt(w * w + h * h));
                    double h_2_315 = h / (Math.Sqrt(w * w + h * h));
                    matrix.RotateAt(315, new PointF(this.Width / 2, this.Height / 2));
                    matrix.Scale((float)w_2_315, (float)h_2_315, MatrixOrder.Prepend);
                    path.Transform(matrix);

                    innerPath.Transform(matrix);
                    RectangleF rectangle315 = path.GetBounds();

                    // Horizontal gradient from right to left, the reverse of Degree135.
                    x0 = (int)rectangle315.Right; y0 = (int)rectangle315.Bottom / 2;
                    x1 = (int)rectangle315.Left; y1 = (int)rectangle315.Bottom / 2;
                    #endregion
                    break;
                // Reached only by a RotAngle value outside the eight named ones; it repeats
                // Degree0 and transforms nothing.
                default:
                    #region Degree_0
                    int x1_default = 10, y1_default = 3;
                    x0 = w / size * x1_default; y0 = h / size * x1_default;
                    x1 = w / size * y1_default; y1 = h / size * y1_default;
                    #endregion
                    break;
            }

            // The window is clipped to the transformed outline, so pixels and mouse input outside
            // the shape belong to whatever lies beneath; it is replaced on every paint.
            this.Region = new Region(path);
            // The matrix is no longer needed once both paths are transformed.
            matrix.Dispose();

            #endregion


            #region 색상 값 및 적용 방식
            // Disabled drawing skips the state checks entirely and draws no border.
            if (this.Enabled == true)
            {
                // Highlighted takes precedence over _State, so a highlighted button never shows
                // the Clicked colours or the pressed icon offset.
                if (this.Highlighted == true)
                {
                    // Colour C is placed at (x0, y0) and colour D at (x1, y1), as set by the
                    // Rotation switch.
                    LinearGradientBrush hoverBrush = new LinearGradientBrush(new Point(x0, y0), new Point(x1, y1), this.HoverColorC, this.HoverColorD);

                    grDC.FillPath(hoverBrush, path);
                    hoverBrush.Dispose();
                    // Hover borders use width 2, Normal borders width 1.
                    using (Pen pen = new Pen(this.HoverBorderColor, 2)) { grDC.DrawPath(pen, path); }

                    // The icon is drawn after the border so it sits on top of the gradient.
                    if (this._Type == SpecialButtonTypes.None)
                    {
                        grDC.FillPath(brush, innerPath);
                        brush.Dispose();
                    }
                    else if (this._Type == SpecialButtonTypes.Go || this._Type == SpecialButtonTypes.Stop || this._Type == SpecialButtonTypes.Right || this._Type == SpecialButtonTypes.Left || this._Type == SpecialButtonTypes.Down || this._Type == SpecialButtonTypes.Up)
                    {
                        brush = new SolidBrush(this.ForeColor);
                        grDC.FillPath(brush, innerPath0);
                        brush.Dispose();
                    }
                    else if (this._Type == SpecialButtonTypes.Pause || this._Type == SpecialButtonTypes.Home)
                    {
                        brush = new SolidBrush(this.ForeColor);
                        grDC.FillPath(brush, innerPath0);
                        grDC.FillPath(brush, innerPath1);
                        brush.Dispose();
                    }
                    else if (this._Type == SpecialButtonTypes.Focus)
                    {
                        // Focus strokes innerPath0 as rings and a cross, then fills innerPath1 as
                        // the dot.
                        using (Pen pen = new Pen(this.ForeColor, penSize)) { grDC.DrawPath(pen, innerPath0); }
                        brush = new SolidBrush(this.ForeColor);
                        grDC.FillPath(brush, innerPath1);
                        brush.Dispose();
                    }

                }
                else
                {
                    // A _State value not listed here draws nothing at all, neither the body nor
                    // the icon.
                    switch (this._State)
                    {
                        case _States.Normal:
                            LinearGradientBrush normalBrush = new LinearGradientBrush(new Point(x0, y0), new Point(x1, y1), this.NormalColorC, this.NormalColorD);

                            grDC.FillPath(normalBrush, this.path);
                            normalBrush.Dispose();
                            using (Pen pen = new Pen(this.NormalBorderColor, 1)) { grDC.DrawPath(pen, path); }

                            if (this._Type == SpecialButtonTypes.None)
                            {
                                grDC.FillPath(brush, innerPath);
                                brush.Dispose();
                            }
                            else if (this._Type == SpecialButtonTypes.Go || this._Type == SpecialButtonTypes.Stop || this._Type == SpecialButtonTypes.Right || this._Type == SpecialButtonTypes.Left || this._Type == SpecialButtonTypes.Down || this._Type == SpecialButtonTypes.Up)
                            {
                                brush = new SolidBrush(this.ForeColor);
                                grDC.FillPath(brush, innerPath0);
                                brush.Dispose();
                            }
                            else if (this._Type == SpecialButtonTypes.Pause || this._Type == SpecialButtonTypes.Home)
                            {
                                brush = new SolidBrush(this.ForeColor);
                                grDC.FillPath(brush, innerPath0);
                                grDC.FillPath(brush, innerPath1);
                                brush.Dispose();
                            }
                            else if (this._Type == SpecialButtonTypes.Focus)
                            {
                                using (Pen pen = new Pen(this.ForeColor, penSize)) { grDC.DrawPath(pen, innerPath0); }
                                brush = new SolidBrush(this.ForeColor);
                                grDC.FillPath(brush, innerPath1);
                                brush.Dispose();
                            }
                            break;
                        // Same drawing as the Highlighted branch above.
                        case _States.MouseOver:
                            LinearGradientBrush hoverBrush = new LinearGradientBrush(new Point(x0, y0), new Point(x1, y1), this.HoverColorC, this.HoverColorD);

                            grDC.FillPath(hoverBrush, path);
                            hoverBrush.Dispose();
                            using (Pen pen = new Pen(this.HoverBorderColor, 2)) { grDC.DrawPath(pen, path); }

                            if (this._Type == SpecialButtonTypes.None)
                            {
                                grDC.FillPath(brush, innerPath);
                                brush.Dispose();
                            }
                            else if (this._Type == SpecialButtonTypes.Go || this._Type == SpecialButtonTypes.Stop || this._Type == SpecialButtonTypes.Right || this._Type == SpecialButtonTypes.Left || this._Type == SpecialButtonTypes.Down || this._Type == SpecialButtonTypes.Up)
                            {
                                brush = new SolidBrush(this.ForeColor);
                                grDC.FillPath(brush, innerPath0);
                                brush.Dispose();
                            }
                            else if (this._Type == SpecialButtonTypes.Pause || this._Type == SpecialButtonTypes.Home)
                            {
                                brush = new SolidBrush(this.ForeColor);
                                grDC.FillPath(brush, innerPath0);
                                grDC.FillPath(brush, innerPath1);
                                brush.Dispose();
                            }
                            else if (this._Type == SpecialButtonTypes.Focus)
                            {
                                using (Pen pen = new Pen(this.ForeColor, penSize)) { grDC.DrawPath(pen, innerPath0); }
                                brush = new SolidBrush(this.ForeColor);
                                grDC.FillPath(brush, innerPath1);
                                brush.Dispose();

                            }
                            break;
                        case _States.Clicked:
                            LinearGradientBrush clickedBrush = new LinearGradientBrush(new Point(x0, y0), new Point(x1, y1), this.ClickedColorC, this.ClickedColorD);

                            grDC.FillPath(clickedBrush, path);
                            clickedBrush.Dispose();
                            // A pen width of 0 makes GDI+ draw the thinnest possible line.
                            using (Pen pen = new Pen(this.ClickedBorderColor, 0)) { grDC.DrawPath(pen, path); }

                            if (this._Type == SpecialButtonTypes.None)
                            {
                                // The icon is moved down one pixel; since every path is rebuilt at
                                // the start of each paint, the offset never accumulates.
                                Matrix m = new Matrix();
                                m.Translate(0, 1);
                                innerPath.Transform(m);

                                grDC.FillPath(brush, innerPath);
                                brush.Dispose();
                                m.Dispose();
                            }
                            else if (this._Type == SpecialButtonTypes.Go || this._Type == SpecialButtonTypes.Stop || this._Type == SpecialButtonTypes.Right || this._Type == SpecialButtonTypes.Left || this._Type == SpecialButtonTypes.Down || this._Type == SpecialButtonTypes.Up)
                            {
                                Matrix m = new Matrix();
                                m.Translate(0, 1);
                                innerPath0.Transform(m);

                                brush = new SolidBrush(this.ForeColor);
                                grDC.FillPath(brush, innerPath0);
                                brush.Dispose();
                                m.Dispose();
                            }
                            else if (this._Type == SpecialButtonTypes.Pause || this._Type == SpecialButtonTypes.Home)
                            {
                                Matrix m = new Matrix();
                                m.Translate(0, 1);
                                innerPath0.Transform(m);
                                innerPath1.Transform(m);

                                brush = new SolidBrush(this.ForeColor);
                                grDC.FillPath(brush, innerPath0);
                                grDC.FillPath(brush, innerPath1);
                                brush.Dispose();
                                m.Dispose();
                            }
                            else if (this._Type == SpecialButtonTypes.Focus)
                            {
                                Matrix m = new Matrix();
                                m.Translate(0, 1);
                                innerPath0.Transform(m);
                                innerPath1.Transform(m);

                                using (Pen pen = new Pen(this.ForeColor, penSize)) { grDC.DrawPath(pen, innerPath0); }
                                brush = new SolidBrush(this.ForeColor);
                                grDC.FillPath(brush, innerPath1);
                                brush.Dispose();
                                m.Dispose();
                            }
                            break;
                    }
                }
            }
            else
            {
                // No DrawPath call follows, so the disabled button has a gradient fill but no
                // border.
                LinearGradientBrush disabledBrush = new LinearGradientBrush(new Point(x0, y0), new Point(x1, y1), this.DisabledColorC, this.DisabledColorD);

                grDC.FillPath(disabledBrush, path);
                disabledBrush.Dispose();

                if (this._Type == SpecialButtonTypes.None)
                {
                    grDC.FillPath(brush, innerPath);
                    brush.Dispose();
                }
                else if (this._Type == SpecialButtonTypes.Go || this._Type == SpecialButtonTypes.Stop || this._Type == SpecialButtonTypes.Right || this._Type == SpecialButtonTypes.Left || this._Type == SpecialButtonTypes.Down || this._Type == SpecialButtonTypes.Up)
                {
                    brush = new SolidBrush(this.ForeColor);
                    grDC.FillPath(brush, innerPath0);
                    brush.Dispose();
                }
                else if (this._Type == SpecialButtonTypes.Pause || this._Type == SpecialButtonTypes.Home)
                {
                    brush = new SolidBrush(this.ForeColor);
                    grDC.FillPath(brush, innerPath0);
                    grDC.FillPath(brush, innerPath1);
                    brush.Dispose();
                }
                else if (this._Type == SpecialButtonTypes.Focus)
                {
                    using (Pen pen = new Pen(this.ForeColor, penSize)) { grDC.DrawPath(pen, innerPath0); }
                    brush = new SolidBrush(this.ForeColor);
                    grDC.FillPath(brush, innerPath1);
                    brush.Dispose();
                }
            }
            #endregion
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The hand cursor is shown only while the pointer is over the control; OnMouseLeave
            // restores the arrow.
            this.Cursor = Cursors.Hand;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // The field is written directly, so unlike the Clicked setter this requests no
            // repaint; the base handler runs afterwards.
            _clicked = true;

            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Cleared before the base handler runs, again without requesting a repaint.
            _clicked = false;
            base.OnMouseUp(mevent);
        }
    }
}
