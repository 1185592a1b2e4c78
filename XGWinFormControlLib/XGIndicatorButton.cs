/*
 * Draws a rounded, two-band gradient button that also serves as an indicator light, using the
 * inherited rounded-path helpers, smoothing setting and text. When the control is enabled it
 * paints a fixed blue palette with the text shifted one pixel. When it is disabled, which the
 * constructor makes the default, it picks one of eight palettes from the light color and the
 * on/off state. The theColor and isLightOn properties repaint at once, while setColor and setState
 * only store the value, so their change appears on the next repaint.
 */
#region Using directives

using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace XGWinFormControlLib
{
    // IndicatorButton is a button with a light indicator
    public class XGIndicatorButton : XUColorButton
    {
        /// <summary>
        /// Numbered in declaration order from 0 (Red) to 3 (Orange); setColor and getColor rely on
        /// this order, so inserting or reordering members changes what those integers mean.
        /// </summary>
        public enum _LightColor
        {
            Red,
            Green,
            Blue,
            Orange
        }

        /// <summary>
        /// Backing field for theColor; OnPaint reads it directly to choose a palette when the
        /// control is disabled.
        /// </summary>
        private _LightColor lightColor;
        /// <summary>
        /// Backing field for isLightOn; true selects the brighter On palettes, false the darker Off
        /// palettes.
        /// </summary>
        private bool lightState;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each color has five entries per state: ShadeColorA to ShadeColorB fills the upper band
        /// top-down, ColorB to ColorA fills the lower band, and BorderColor outlines the whole
        /// rounded shape.
        /// </summary>
        Color RedOnBorderColor = Color.FromArgb(252, 141, 141);
        Color RedOnColorA = Color.FromArgb(246, 110, 120);
        Color RedOnColorB = Color.FromArgb(255, 0, 0);
        Color RedOnShadeColorA = Color.FromArgb(255, 255, 255);
        Color RedOnShadeColorB = Color.FromArgb(252, 147, 147);
        Color RedOffBorderColor = Color.FromArgb(194, 31, 2);
        Color RedOffColorA = Color.FromArgb(232, 27, 34);
        Color RedOffColorB = Color.FromArgb(178, 25, 30);
        Color RedOffShadeColorA = Color.FromArgb(255, 255, 255);
        Color RedOffShadeColorB = Color.FromArgb(213, 26, 32);

        Color GreenOnBorderColor = Color.FromArgb(139, 255, 135);
        Color GreenOnColorA = Color.FromArgb(204, 255, 204);
        Color GreenOnColorB = Color.FromArgb(0, 255, 0);
        Color GreenOnShadeColorA = Color.FromArgb(255, 255, 255);
        Color GreenOnShadeColorB = Color.FromArgb(135, 255, 135);
        Color GreenOffBorderColor = Color.FromArgb(0, 102, 51);
        Color GreenOffColorA = Color.FromArgb(26, 172, 72);
        Color GreenOffColorB = Color.FromArgb(0, 127, 64);
        Color GreenOffShadeColorA = Color.FromArgb(255, 255, 255);
        Color GreenOffShadeColorB = Color.FromArgb(16, 154, 69);

        Color OrangeOnBorderColor = Color.FromArgb(255, 197, 143);
        Color OrangeOnColorA = Color.FromArgb(255, 232, 168);
        Color OrangeOnColorB = Color.FromArgb(255, 102, 0);
        Color OrangeOnShadeColorA = Color.FromArgb(255, 255, 255);
        Color OrangeOnShadeColorB = Color.FromArgb(249, 185, 109);
        Color OrangeOffBorderColor = Color.FromArgb(242, 129, 0);
        Color OrangeOffColorA = Color.FromArgb(255, 163, 15);
        Color OrangeOffColorB = Color.FromArgb(255, 102, 0);
        Color OrangeOffShadeColorA = Color.FromArgb(255, 255, 255);
        Color OrangeOffShadeColorB = Color.FromArgb(255, 140, 10);

        /// <summary>
        /// The Blue On entries also paint every enabled button, whatever theColor and isLightOn
        /// hold.
        /// </summary>
        Color BlueOnBorderColor = Color.FromArgb(90, 133, 250);
        Color BlueOnColorA = Color.FromArgb(218, 250, 255);
        Color BlueOnColorB = Color.FromArgb(0, 0, 255);
        Color BlueOnShadeColorA = Color.FromArgb(255, 255, 255);
        Color BlueOnShadeColorB = Color.FromArgb(90, 133, 250);
        Color BlueOffBorderColor = Color.FromArgb(0, 40, 150);
        Color BlueOffColorA = Color.FromArgb(26, 89, 172);
        Color BlueOffColorB = Color.FromArgb(0, 21, 127);
        Color BlueOffShadeColorA = Color.FromArgb(255, 255, 255);
        Color BlueOffShadeColorB = Color.FromArgb(0, 40, 150);

        /// <summary>
        /// Starts disabled, so the indicator palettes are shown until Enabled is set true; theColor
        /// goes through the property setter, which also invalidates.
        /// </summary>
        public XGIndicatorButton()
        {
            InitializeComponent();
            Enabled = false;
            theColor = _LightColor.Green;
        }

        [Description("Color"), Category("Indicator Light")]
        public _LightColor theColor
        {
            get
            {
                return lightColor;
            }
            set
            {
                lightColor = value;
                Invalidate();
            }
        }

        [Description("State"), Category("Indicator Light")]
        public bool isLightOn
        {
            get
            {
                return lightState;
            }
            set
            {
                lightState = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Returns the enum's ordinal, e.g. 2 for Blue.
        /// </summary>
        public int getColor()
        {
            return (int)lightColor;
        }

        /// <summary>
        /// Only 0 to 3 are accepted; setColor(5) or setColor(-1) leaves the color unchanged. No
        /// Invalidate call is made here, so the control keeps its old look until something else
        /// triggers a repaint.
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
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stores the state without calling Invalidate, unlike isLightOn, so the light updates only
        /// on the next repaint.
        /// </summary>
        public void setState(bool state)
        {
            lightState = state;
        }

        /// <summary>
        /// Paints the whole control itself without calling the base OnPaint. Order matters: upper
        /// band first, lower band over it, then the border and the text on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The smoothing quality affects the edges of the button
            switch (_SmoothingQuality)
            {
                case SmoothingQualities.None:
                    e.Graphics.SmoothingMode = SmoothingMode.Default; break;
                case SmoothingQualities.HighSpeed:
                    e.Graphics.SmoothingMode = SmoothingMode.HighSpeed; break;
                case SmoothingQualities.AntiAlias:
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias; break;
                case SmoothingQualities.HighQuality:
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality; break;
            }

            // Button text location
            SizeF sizef = e.Graphics.MeasureString(_Text, Font);
            // Center text
            int tx = (Size.Width / 2) - (int)(sizef.Width / 2);
            // Centers the measured text: a 100 by 30 control with text measuring 40 by 14 gives tx
            // = 50 - 20 = 30 and ty = 15 - 7 = 8.
            int ty = (Size.Height / 2) - (int)(sizef.Height / 2);

            // Outer button rectangle points
            Rectangle baseRect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
            // The rectangle is one pixel short in width and height so the 1-pixel border drawn
            // along its right and bottom edges falls inside the client area; the top and bottom
            // paths split the same rounded shape into the two gradient bands.
            GraphicsPath GradientPath = GetRoundCornerRect(baseRect, RectCornerRoundness);
            GraphicsPath GradientPathTop = GetRoundCornerRectTop(baseRect, RectCornerRoundness);
            GraphicsPath GradientPathBottom = GetRoundCornerRectBottom(baseRect, RectCornerRoundness);

            int mainWidth = ClientRectangle.Width;
            // Nothing is painted when the client area has no width, or is under 2 pixels high
            // where the top gradient would have no length.
            if (mainWidth == 0 || Height < 2)
                return;

            Rectangle ShadowA = new Rectangle(-2, 0, mainWidth + 4, Height / 2);
            Rectangle ShadowB = new Rectangle(-2, Height / 2, mainWidth + 4, Height / 2);



            // Enabled ignores lightColor and lightState and always uses the Blue On palette, with
            // the text drawn one pixel right and down of center.
            if (Enabled == true)
            {
                LinearGradientBrush topBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height / 2), BlueOnShadeColorA, BlueOnShadeColorB);
                e.Graphics.FillPath(topBrush, GradientPathTop);
                topBrush.Dispose();
                // The lower gradient starts 2 pixels above the midpoint and runs from ColorB to
                // ColorA, so the saturated color sits at the middle and fades toward the bottom;
                // for Height 30 it spans y = 13 to 30.
                LinearGradientBrush bottomBrush = new LinearGradientBrush(new Point(0, Height / 2 - 2), new Point(0, Height), BlueOnColorB, BlueOnColorA);
                e.Graphics.FillPath(bottomBrush, GradientPathBottom);
                bottomBrush.Dispose();

                Pen borderPen = new Pen(BlueOnBorderColor, 1);
                e.Graphics.DrawPath(borderPen, GradientPath);
                borderPen.Dispose();

                using (SolidBrush textBrush = new SolidBrush(ForeColor)) { e.Graphics.DrawString(_Text, Font, textBrush, tx + 1, ty + 1); }
            }
            else
            {
                // Any lightColor other than Red, Green or Blue falls to the Orange palette,
                // including out-of-range values cast into theColor, which, unlike setColor, does
                // no range check.
                Color bodyColorA, bodyColorB, shadeColorA, shadeColorB, borderColor;
                if (lightState == true)
                {
                    if (lightColor == _LightColor.Red)
                    {
                        bodyColorA = RedOnColorA; bodyColorB = RedOnColorB; shadeColorA = RedOnShadeColorA; shadeColorB = RedOnShadeColorB; borderColor = RedOnBorderColor;
                    }
                    else if (lightColor == _LightColor.Green)
                    {
                        bodyColorA = GreenOnColorA; bodyColorB = GreenOnColorB; shadeColorA = GreenOnShadeColorA; shadeColorB = GreenOnShadeColorB; borderColor = GreenOnBorderColor;
                    }
                    else if (lightColor == _LightColor.Blue)
                    {
                        bodyColorA = BlueOnColorA; bodyColorB = BlueOnColorB; shadeColorA = BlueOnShadeColorA; shadeColorB = BlueOnShadeColorB; borderColor = BlueOnBorderColor;
                    }
                    else
                    {
                        bodyColorA = OrangeOnColorA; bodyColorB = OrangeOnColorB; shadeColorA = OrangeOnShadeColorA; shadeColorB = OrangeOnShadeColorB; borderColor = OrangeOnBorderColor;
                    }
                }
                else
                {
                    if (lightColor == _LightColor.Red)
                    {
                        bodyColorA = RedOffColorA; bodyColorB = RedOffColorB; shadeColorA = RedOffShadeColorA; shadeColorB = RedOffShadeColorB; borderColor = RedOffBorderColor;
                    }
                    else if (lightColor == _LightColor.Green)
                    {
                        bodyColorA = GreenOffColorA; bodyColorB = GreenOffColorB; shadeColorA = GreenOffShadeColorA; shadeColorB = GreenOffShadeColorB; borderColor = GreenOffBorderColor;
                    }
                    else if (lightColor == _LightColor.Blue)
                    {
                        bodyColorA = BlueOffColorA; bodyColorB = BlueOffColorB; shadeColorA = BlueOffShadeColorA; shadeColorB = BlueOffShadeColorB; borderColor = BlueOffBorderColor;
                    }
                    else
                    {
                        bodyColorA = OrangeOffColorA; bodyColorB = OrangeOffColorB; shadeColorA = OrangeOffShadeColorA; shadeColorB = OrangeOffShadeColorB; borderColor = OrangeOffBorderColor;
                    }
                }

                // Same band layout as the enabled branch, but with the chosen palette and the text
                // at its exact centered position.
                LinearGradientBrush topBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height / 2), shadeColorA, shadeColorB);
                e.Graphics.FillPath(topBrush, GradientPathTop);
                topBrush.Dispose();
                LinearGradientBrush bottomBrush = new LinearGradientBrush(new Point(0, Height / 2 - 2), new Point(0, Height), bodyColorB, bodyColorA);
                e.Graphics.FillPath(bottomBrush, GradientPathBottom);
                bottomBrush.Dispose();

                Pen borderPen = new Pen(borderColor, 1);
                e.Graphics.DrawPath(borderPen, GradientPath);
                borderPen.Dispose();

                using (SolidBrush textBrush = new SolidBrush(ForeColor)) { e.Graphics.DrawString(_Text, Font, textBrush, tx, ty); }
            }
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent before the base control releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container that Dispose releases; AutoScaleMode.Font scales the
        /// control with its font size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
