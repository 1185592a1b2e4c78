/*
 * Paints a square WinForms indicator lamp as layered gradient ellipses. The properties theColor,
 * isLightOn and hasBase store state and call Invalidate, while getColor/setColor and
 * getState/setState read and write the same fields without asking for a repaint. OnResize and the
 * constructor keep width and height equal, so every ellipse is a circle. Each OnPaint rebuilds
 * four GraphicsPath fields from the client size and clips the control to the outermost ellipse. It
 * then fills, in order, an optional gray base, an edge ring, a colored center and a top highlight,
 * taking colors from fixed per-color on and off tables held in fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;




namespace XGWinFormControlLib
{
    public class XGIndicatorLight : UserControl
    {
        #region Properties

        /// <summary>
        /// Selects which color table OnPaint uses; the setter accepts any value, and values outside
        /// the four named ones paint as Orange through the switch default.
        /// </summary>
        [Category("Indicator Light"), Description("Color")]
        public _LightColor theColor
        {
            get { return lightColor; }
            set
            {
                lightColor = value;
                // Invalidate queues a repaint so the next OnPaint shows the change; without it the
                // old look stays until something else repaints the control.
                Invalidate();
            }
        }

        /// <summary>
        /// When true OnPaint uses the On tables, otherwise the darker Off tables.
        /// </summary>
        [Category("Indicator Light"), Description("State")]
        public bool isLightOn
        {
            get { return lightState; }
            set
            {
                lightState = value;
                Invalidate();
            }
        }

        /// <summary>
        /// When true, OnPaint draws a gray disc over the whole control and shrinks the edge, color
        /// and shade ellipses into its middle.
        /// </summary>
        [Category("Indicator Light"), Description("Does the light have a base?")]
        public bool hasBase
        {
            get { return lightBase; }
            set
            {
                lightBase = value;
                Invalidate();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the enum's underlying value: Red 0, Green 1, Blue 2, Orange 3.
        /// </summary>
        public int getColor()
        {
            return (int)lightColor;
        }

        /// <summary>
        /// Values outside 0–3 are ignored and leave the color unchanged; no Invalidate is called,
        /// so the lamp shows a new color only at the next paint.
        /// </summary>
        public void setColor(int color)
        {
            if (color >= 0 && color <= 3)
            {
                lightColor = (_LightColor)color;
            }
        }

        public bool getState()
        {
            if (lightState == true)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Writes the same field as isLightOn but does not invalidate, so the display changes only
        /// when the control is next painted.
        /// </summary>
        public void setState(bool state)
        {
            lightState = state;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Rebuilt at the start of every OnPaint, with the previous four disposed first; between
        /// paints they hold the last geometry.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath basePath;
        private System.Drawing.Drawing2D.GraphicsPath edgePath;
        private System.Drawing.Drawing2D.GraphicsPath colorPath;
        private System.Drawing.Drawing2D.GraphicsPath shadePath;

        /// <summary>
        /// Member order fixes the integers used by getColor and setColor, so reordering changes
        /// their meaning.
        /// </summary>
        public enum _LightColor
        {
            Red,
            Green,
            Blue,
            Orange
        }

        // Field
        private _LightColor lightColor;
        /// <summary>
        /// Both default to false, so a new lamp is off and has no base.
        /// </summary>
        private bool lightState;
        private bool lightBase;

        private System.ComponentModel.IContainer components;

        // Base flare
        Color BaseOnColorA = Color.FromArgb(204, 204, 204);

        /// <summary>
        /// In each base set, ColorA is the 2-pixel outline pen, ColorB the gradient's center color,
        /// and the one-element array the surround color, which GDI+ repeats for every boundary
        /// point.
        /// </summary>
        Color BaseOnColorB = Color.FromArgb(240, 240, 240);
        Color[] BaseOnColors = new Color[] { Color.FromArgb(204, 204, 204) };

         Color BaseOnBorderColorA = Color.FromArgb(204, 204, 204);
       
        Color BaseOnBorderColorB = Color.FromArgb(255, 255, 255);
        Color[] BaseOnBorderColors = new Color[] { Color.FromArgb(178, 178, 178) };

        Color BaseOffColorA = Color.FromArgb(204, 204, 204);
        Color BaseOffColorB = Color.FromArgb(215, 215, 215);
        Color[] BaseOffColors = new Color[] { Color.FromArgb(162, 162, 162) };

        Color BaseOffBorderColorA = Color.FromArgb(178, 178, 178);
        Color BaseOffBorderColorB = Color.FromArgb(255, 255, 255);
        Color[] BaseOffBorderColors = new Color[] { Color.FromArgb(178, 178, 178) };

        // Red On flare
        Color RedOnBorderColor = Color.FromArgb(252, 141, 141);
        /// <summary>
        /// In each lamp table, ColorA is the center of the colored disc, the ColorB array its
        /// surround, BorderColor the 3-pixel outline, and the two shade colors run top to bottom
        /// across the highlight.
        /// </summary>
        Color RedOnColorA = Color.FromArgb(250, 235, 236);
        Color[] RedOnColorB = new Color[] { Color.FromArgb(255, 0, 0) };
        Color RedOnShadeColorA = Color.FromArgb(255, 255, 255);
        Color RedOnShadeColorB = Color.FromArgb(252, 147, 147);

        // Red Off flare
        Color RedOffBorderColor = Color.FromArgb(194, 31, 2);
        Color RedOffColorA = Color.FromArgb(232, 27, 34);
        Color[] RedOffColorB = new Color[] { Color.FromArgb(178, 25, 30) };
        Color RedOffShadeColorA = Color.FromArgb(255, 255, 255);
        Color RedOffShadeColorB = Color.FromArgb(213, 26, 32);

        // Green On flare
        Color GreenOnBorderColor = Color.FromArgb(139, 255, 135);
        Color GreenOnColorA = Color.FromArgb(204, 255, 204);
        Color[] GreenOnColorB = new Color[] { Color.FromArgb(0, 255, 0) };
        Color GreenOnShadeColorA = Color.FromArgb(255, 255, 255);
        Color GreenOnShadeColorB = Color.FromArgb(135, 255, 135);

        // Green Off flare
        Color GreenOffBorderColor = Color.FromArgb(0, 102, 51);
        Color GreenOffColorA = Color.FromArgb(26, 172, 72);
        Color[] GreenOffColorB = new Color[] { Color.FromArgb(0, 127, 64) };
        Color GreenOffShadeColorA = Color.FromArgb(255, 255, 255);
        Color GreenOffShadeColorB = Color.FromArgb(16, 154, 69);

        // Orange On flare
        Color OrangeOnBorderColor = Color.FromArgb(255, 197, 143);
        Color OrangeOnColorA = Color.FromArgb(255, 232, 168);
        Color[] OrangeOnColorB = new Color[] { Color.FromArgb(255, 102, 0) };
        Color OrangeOnShadeColorA = Color.FromArgb(255, 255, 255);
        Color OrangeOnShadeColorB = Color.FromArgb(249, 185, 109);

        // Orange Off flare
        Color OrangeOffBorderColor = Color.FromArgb(242, 129, 0);
        Color OrangeOffColorA = Color.FromArgb(255, 163, 15);
        Color[] OrangeOffColorB = new Color[] { Color.FromArgb(255, 102, 0) };
        Color OrangeOffShadeColorA = Color.FromArgb(255, 255, 255);
        Color OrangeOffShadeColorB = Color.FromArgb(255, 140, 10);

        // Blue On flare
        Color BlueOnBorderColor = Color.FromArgb(90, 133, 250);
        Color BlueOnColorA = Color.FromArgb(218, 250, 255);
        Color[] BlueOnColorB = new Color[] { Color.FromArgb(0, 0, 255) };
        Color BlueOnShadeColorA = Color.FromArgb(255, 255, 255);
        Color BlueOnShadeColorB = Color.FromArgb(90, 133, 250);

        // Blue Off flare
        Color BlueOffBorderColor = Color.FromArgb(0, 40, 150);
        Color BlueOffColorA = Color.FromArgb(26, 89, 172);
        Color[] BlueOffColorB = new Color[] { Color.FromArgb(0, 21, 127) };
        Color BlueOffShadeColorA = Color.FromArgb(255, 255, 255);
        Color BlueOffShadeColorB = Color.FromArgb(0, 40, 150);
        #endregion
        #region Constructor
        /// <summary>
        /// Copies Width into Height so the control starts square; OnResize keeps it square
        /// afterwards.
        /// </summary>
        public XGIndicatorLight()
        {

            InitializeComponent();

            if (this.Width != this.Height)
                this.Height = this.Width;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Grows the shorter side to match the longer, e.g. 60x40 becomes 60x60. Setting Width or
        /// Height re-enters OnResize, which then finds the sides equal and falls through to
        /// base.OnResize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (this.Width > this.Height)
            {
                this.Height = this.Width;
            }
            else if (this.Height > this.Width)
            {
                this.Width = this.Height;
            }

            base.OnResize(e);
        }
        #endregion

        /// <summary>
        /// All geometry is derived from the client size with integer division, so positions and
        /// sizes snap to whole pixels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics graphics = pevent.Graphics;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            Rectangle clientRect = this.ClientRectangle;
            int clientWidth = clientRect.Width;
            int clientHeight = this.ClientRectangle.Height;

            // Create new paths, releasing the previous paint's
            if (basePath != null) { basePath.Dispose(); edgePath.Dispose(); colorPath.Dispose(); shadePath.Dispose(); }
            // Only basePath is null-checked because all four paths are created together; it is
            // null before the first paint.
            basePath = new GraphicsPath();
            edgePath = new GraphicsPath();
            colorPath = new GraphicsPath();
            shadePath = new GraphicsPath();

            // Inner base
            basePath.AddEllipse(0, 0, clientWidth, clientHeight);

            // Bounds for the highlight's linear gradient, set close to the shade ellipse's bounds
            // in each layout.
            int x, y, width, height;
            if (lightBase)
            {
                // With a base and an 80x80 client: 80/2 - (80/8)*1.5 = 40 - 15 = 25, y = 10 + 5 =
                // 15, width 30, height 16; the edge ellipse sits at (10,10) sized 60 and the
                // colored ellipse at (14,14) sized 52.
                x = (int)Math.Floor(clientWidth / 2 - clientWidth / 8 * 1.5);
                y = clientHeight / 8 + clientHeight / 14;

                width = clientWidth / 8 * 3;
                height = clientHeight / 5;

                // Outer edge
                edgePath.AddEllipse(clientWidth / 8, clientHeight / 8, (clientWidth / 4) * 3, (clientHeight / 4) * 3);

                // Colored center
                colorPath.AddEllipse(clientWidth / 8 + clientWidth / 20, clientHeight / 8 + clientHeight / 20, (clientWidth / 4) * 3 - (clientWidth / 10), (clientHeight / 4) * 3 - (clientHeight / 10));

                // Shade
                shadePath.AddEllipse((int)Math.Floor(clientWidth / 2 - clientWidth / 8 * 1.5), clientHeight / 8 + clientHeight / 15, clientWidth / 8 * 3, clientHeight / 5);
            }
            else
            {
                // Without a base and an 80x80 client: x = 20, y = 5, width 40, height 20 + 4 = 24;
                // the edge ellipse fills the control and the colored ellipse sits at (4,4) sized
                // 72.
                x = clientWidth / 4;
                y = clientHeight / 15;

                width = clientWidth / 2;
                height = (clientHeight / 4) + (clientHeight / 20);

                // Outer edge
                edgePath.AddEllipse(0, 0, clientWidth, clientHeight);

                // Colored center
                colorPath.AddEllipse(clientWidth / 20, clientHeight / 20, clientWidth - clientWidth / 10, clientHeight - clientHeight / 10);

                // Shade
                shadePath.AddEllipse(clientWidth / 4, clientHeight / 15, clientWidth / 2, clientHeight / 4);
            }

            // Limits the control's window to the outer ellipse, so pixels outside the circle are
            // neither painted nor part of the control.
            Region = new Region(basePath);
            PathGradientBrush brush;
            // Every switch branch, default included, assigns all five values, which lets the
            // compiler accept their use after the if/else.
            Color lightColor1, borderColor, shadeColor1, shadeColor2;
            Color[] surroundColors;

            // On
            if (lightState)
            {
                // The outline is stroked before the fill, so the fill overdraws the stroke's inner
                // side. FocusScales of 0.8 keep the center color across the inner 80% and confine
                // the blend to the outer band.
                if (lightBase)
                {
                    // Base
                    brush = new PathGradientBrush(basePath);
                    brush.CenterColor = BaseOnColorB;
                    brush.SurroundColors = BaseOnColors;
                    brush.FocusScales = new PointF(0.8f, 0.8f);
                    using (Pen pen = new Pen(BaseOnColorA, 2)) { graphics.DrawPath(pen, basePath); }
                    graphics.FillPath(brush, basePath);
                    brush.Dispose();
                }

                // Base edge
                brush = new PathGradientBrush(edgePath);
                // Drawn with or without a base; without one, edgePath is the same ellipse as
                // basePath. FocusScales (0.2, 1.0) stretch the center color into a narrow
                // full-height band, so the ring darkens toward its left and right sides.
                brush.CenterColor = BaseOnBorderColorB;
                brush.SurroundColors = BaseOnBorderColors;
                brush.FocusScales = new PointF(0.2f, 1.0f);
                using (Pen pen = new Pen(BaseOnBorderColorA, 2)) { graphics.DrawPath(pen, edgePath); }
                graphics.FillPath(brush, edgePath);
                brush.Dispose();

                // Color
                switch (lightColor)
                {
                    // Red
                    case _LightColor.Red:
                        borderColor = RedOnBorderColor;
                        lightColor1 = RedOnColorA;
                        surroundColors = RedOnColorB;
                        shadeColor1 = RedOnShadeColorA;
                        shadeColor2 = RedOnShadeColorB;
                        break;

                    // Green
                    case _LightColor.Green:
                        borderColor = GreenOnBorderColor;
                        lightColor1 = GreenOnColorA;
                        surroundColors = GreenOnColorB;
                        shadeColor1 = GreenOnShadeColorA;
                        shadeColor2 = GreenOnShadeColorB;
                        break;

                    // Blue
                    case _LightColor.Blue:
                        borderColor = BlueOnBorderColor;
                        lightColor1 = BlueOnColorA;
                        surroundColors = BlueOnColorB;
                        shadeColor1 = BlueOnShadeColorA;
                        shadeColor2 = BlueOnShadeColorB;
                        break;

                    // Orange
                    default:
                        // Reached for Orange and for any value outside the enum, since theColor
                        // does no range check.
                        borderColor = OrangeOnBorderColor;
                        lightColor1 = OrangeOnColorA;
                        surroundColors = OrangeOnColorB;
                        shadeColor1 = OrangeOnShadeColorA;
                        shadeColor2 = OrangeOnShadeColorB;
                        break;
                }
            }
            // Off
            else
            {
                // Repeats the same layering as the On branch with the Off tables; only the colors
                // differ.
                if (lightBase)
                {
                    // Base
                    brush = new PathGradientBrush(basePath);
                    brush.CenterColor = BaseOffColorB;
                    brush.SurroundColors = BaseOffColors;
                    brush.FocusScales = new PointF(0.8f, 0.8f);
                    using (Pen pen = new Pen(BaseOffColorA, 2)) { graphics.DrawPath(pen, basePath); }
                    graphics.FillPath(brush, basePath);
                    brush.Dispose();
                }

                // Base edge
                brush = new PathGradientBrush(edgePath);
                brush.CenterColor = BaseOffBorderColorB;
                brush.SurroundColors = BaseOffBorderColors;
                brush.FocusScales = new PointF(0.2f, 1.0f);
                using (Pen pen = new Pen(BaseOffBorderColorA, 2)) { graphics.DrawPath(pen, edgePath); }
                graphics.FillPath(brush, edgePath);
                brush.Dispose();

                // Color
                switch (lightColor)
                {
                    // Red
                    case _LightColor.Red:
                        borderColor = RedOffBorderColor;
                        lightColor1 = RedOffColorA;
                        surroundColors = RedOffColorB;
                        shadeColor1 = RedOffShadeColorA;
                        shadeColor2 = RedOffShadeColorB;
                        break;

                    // Green
                    case _LightColor.Green:
                        borderColor = GreenOffBorderColor;
                        lightColor1 = GreenOffColorA;
                        surroundColors = GreenOffColorB;
                        shadeColor1 = GreenOffShadeColorA;
                        shadeColor2 = GreenOffShadeColorB;
                        break;

                    // Blue
                    case _LightColor.Blue:
                        borderColor = BlueOffBorderColor;
                        lightColor1 = BlueOffColorA;
                        surroundColors = BlueOffColorB;
                        shadeColor1 = BlueOffShadeColorA;
                        shadeColor2 = BlueOffShadeColorB;
                        break;

                    // Orange
                    default:
                        borderColor = OrangeOffBorderColor;
                        lightColor1 = OrangeOffColorA;
                        surroundColors = OrangeOffColorB;
                        shadeColor1 = OrangeOffShadeColorA;
                        shadeColor2 = OrangeOffShadeColorB;
                        break;
                }
            }

            // Color light
            brush = new PathGradientBrush(colorPath);
            // The center color sits at the ellipse center and blends out to the surround color at
            // the rim; the 3-pixel outline is drawn before the fill, as with the other layers.
            brush.CenterColor = lightColor1;
            brush.SurroundColors = surroundColors;
            using (Pen pen = new Pen(borderColor, 3)) { graphics.DrawPath(pen, colorPath); }
            graphics.FillPath(brush, colorPath);
            brush.Dispose();

            // Shade
            LinearGradientBrush brush2 = new LinearGradientBrush(new Rectangle(x, y, width, height), shadeColor1, shadeColor2, 90.0f);
            // Angle 90 makes the gradient run downward, from shadeColor1 at the rectangle's top to
            // shadeColor2 at its bottom, painted only inside shadePath. The rectangle needs
            // nonzero width and height or the LinearGradientBrush constructor throws: with a base
            // the control must be at least 8 pixels across, without one at least 4.
            graphics.FillPath(brush2, shadePath);
            brush2.Dispose();
        }
        #region Dispose and designer support

        /// <summary>
        /// components is disposed only when disposing is true, that is from Dispose() rather than a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }



        /// <summary>
        /// Creates an empty component container and sets font-based autoscaling; the constructor
        /// runs it before squaring the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
       
    }
}
