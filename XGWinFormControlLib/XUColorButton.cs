/*
 * Draws a gradient-filled push button with a one-pixel border and either centered text or a vector
 * symbol, and switches its look between normal, hover and pressed in response to mouse and focus
 * events. OnPaint does all the drawing on each repaint. It rebuilds the symbol paths for the
 * current Type, builds a full outline and two half outlines with the GetRoundCornerRect helpers,
 * then fills them from one of four color sets: disabled, hover (used both when Highlighted and for
 * MouseOver), normal or clicked. The mouse and focus overrides only write _State and invalidate,
 * and each property setter that stores a value also invalidates, so OnPaint is the only place
 * where state becomes pixels. The sixteen fill colors and four border colors can only be changed
 * after DefaultColor is set to false.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace XGWinFormControlLib
{
    public partial class XUColorButton : UserControl
    {
        #region definitions

        /// <summary>
        /// Chooses what OnPaint draws inside the button. None draws TextXU, and every other value
        /// draws a ForeColor symbol with no text. Focus is stroked with a pen, while all the other
        /// symbols are filled.
        /// </summary>
        public enum SpecialButtonTypes
        {
            None,
            Go,
            Stop,
            Pause,
            Up,
            Down,
            Left,
            Right,
            Home,
            Focus
        }

        /// <summary>
        /// OnPaint maps each value onto the SmoothingMode of the same name, except None, which maps
        /// to SmoothingMode.Default.
        /// </summary>
        public enum SmoothingQualities
        {
            None,
            HighSpeed,
            AntiAlias,
            HighQuality
        }

        /// <summary>
        /// When the control is enabled and not highlighted, this value picks the normal, hover or
        /// clicked color set. The mouse and focus overrides at the end of the class are what move
        /// it between values.
        /// </summary>
        public enum _States
        {
            Normal,
            MouseOver,
            Clicked
        }
        #endregion

        #region variables

        
        /// <summary>
        /// Gate for all twenty color setters. While it is true, they discard the value they are
        /// given, so it must be set to false before any color can be changed.
        /// </summary>
        private bool _DefaultColor = true;

        /// <summary>
        /// Read only by OnPaint, which converts it into the Graphics SmoothingMode before anything
        /// is drawn.
        /// </summary>
        protected SmoothingQualities _SmoothingQuality = SmoothingQualities.HighQuality;

        // ColorButton Stuff
        Color _NormalBorderColor = Color.DarkBlue;
        /// <summary>
        /// In every state's set, A and B are the top and bottom ends of the upper gradient, and C
        /// and D are the ends of the lower gradient.
        /// </summary>
        Color _NormalColorA = Color.FromArgb(100, 225, 255);
        Color _NormalColorB = Color.FromArgb(0, 105, 230);
        Color _NormalColorC = Color.FromArgb(0, 0, 150);
        Color _NormalColorD = Color.FromArgb(20, 135, 255);


        /// <summary>
        /// Used for the hover look, which covers both the MouseOver state and the Highlighted
        /// property.
        /// </summary>
        Color _HoverBorderColor = Color.FromArgb(0, 255, 255);
        Color _HoverColorA = Color.FromArgb(100, 225, 255);
        Color _HoverColorB = Color.FromArgb(0, 105, 230);
        Color _HoverColorC = Color.FromArgb(0, 0, 150);
        Color _HoverColorD = Color.FromArgb(0, 255, 255);

        /// <summary>
        /// Used only while _State is Clicked and the control is enabled and not highlighted.
        /// </summary>
        Color _ClickedBorderColor = Color.DarkBlue;
        Color _ClickedColorA = Color.FromArgb(5, 180, 195);
        Color _ClickedColorB = Color.FromArgb(5, 95, 175);
        Color _ClickedColorC = Color.FromArgb(5, 60, 80);
        Color _ClickedColorD = Color.FromArgb(10, 155, 160);

        /// <summary>
        /// Used whenever Enabled is false, whatever _State or Highlighted hold.
        /// </summary>
        Color _DisabledBorderColor = Color.LightGray;
        Color _DisabledColorA = Color.FromArgb(224, 224, 224);
        Color _DisabledColorB = Color.FromArgb(153, 153, 153);
        Color _DisabledColorC = Color.FromArgb(51, 51, 51);
        Color _DisabledColorD = Color.FromArgb(149, 149, 149);



        #endregion

        /// <summary>
        /// The order of the steps matters. InitializeComponent sets LightGray, and the lines below
        /// then replace the font, ForeColor and back color.
        /// </summary>
        public XUColorButton()
        {
            this.InitializeComponent();
            // OnPaint uses this font for the text, and ForeColor for the text as well as for every
            // symbol fill and stroke.
            this.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.ForeColor = Color.Navy;
            // ResizeRedraw repaints on every resize, so the symbol sizes, which come from the
            // client size, are recomputed. Selectable lets the control take focus, which
            // OnGotFocus depends on. SupportsTransparentBackColor has to be on before the next
            // line, because WinForms rejects a transparent BackColor otherwise.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Overrides the LightGray set in InitializeComponent. It is only allowed because
            // SetStyle above enabled transparent back colors.
            this.BackColor = Color.Transparent;
        }

        #region Plugin specific

        /// <summary>
        /// Read by OnPaint twice: once to build symbolPath and secondSymbolPath, and again to
        /// choose between drawing text, filling a symbol or stroking one.
        /// </summary>
        protected SpecialButtonTypes _Type = SpecialButtonTypes.None;
        [CategoryAttribute("ColorButton"), Description("Type")]
        public SpecialButtonTypes Type
        {
            set { _Type = value; Invalidate(); }
            get { return _Type; }
        }

        /// <summary>
        /// A public field, so assigning it directly does not repaint. Code outside the mouse
        /// handlers that changes it must call Invalidate itself.
        /// </summary>
        public _States _State = _States.Normal;

        /// <summary>
        /// These are the symbol paths built in OnPaint. secondSymbolPath holds the second piece for
        /// Pause, Home and Focus and stays empty for every other type.
        /// </summary>
        protected GraphicsPath symbolPath;

        protected GraphicsPath secondSymbolPath;

        /// <summary>
        /// When true and the control is enabled, OnPaint uses the hover colors and ignores _State,
        /// so a highlighted button shows no pressed look.
        /// </summary>
        bool _Highlighted = false;
        [CategoryAttribute("ColorButton"), Description("Highlighted")]
        public bool Highlighted
        {
            set { _Highlighted = value; Invalidate(); }
            get { return _Highlighted; }
        }

        /// <summary>
        /// Affects the edges of the outline and the symbols. Text drawing is controlled separately,
        /// not by this setting.
        /// </summary>
        [CategoryAttribute("ColorButton"), Description("Smoothing Quality")]
        public SmoothingQualities SmoothingQuality
        {
            set { _SmoothingQuality = value; Invalidate(); }
            get { return _SmoothingQuality; }
        }

        /// <summary>
        /// Corner radius in pixels. Zero or less, or any value at or above half the shorter side of
        /// the drawn rectangle, gives square corners. For a 144x64 control the rectangle is 143x63,
        /// so the limit is 31.5: a radius of 31 rounds the corners, while 32 makes them square.
        /// </summary>
        float _RectCornerRoundness = 0;
        [CategoryAttribute("ColorButton"), Description("Rounded Corner")]
        public float RectCornerRoundness
        {
            set { _RectCornerRoundness = value; Invalidate(); }
            get { return _RectCornerRoundness; } 
        }

        bool _Circle = false;
        [CategoryAttribute("ColorButton"), Description("Circle")]
        public bool Circle
        {
            // Setting true makes the control a square on its shorter side, with a corner radius
            // near half of that side. Setting false restores neither the old size nor the old
            // radius. Nothing in this class squares the control again after a later resize.
            set
            {
                _Circle = value;
                if (_Circle)
                {
                    // s is the shorter client side. For example, 144x64 gives 64.
                    int w = ClientRectangle.Width, h = ClientRectangle.Height, s = w > h ? h : w;
                    // Resizes the client area directly to s by s, which on its own also triggers a
                    // repaint through ResizeRedraw.
                    SetClientSizeCore(s, s);
                    // The "- 1" keeps the radius under GetRoundCornerRect's limit. For s = 64, the
                    // radius is 31 against a limit of 31.5, while 32 would fall back to square
                    // corners. For s = 65, the radius is 31 against a limit of 32.
                    RectCornerRoundness = _RectCornerRoundness = s / 2 - 1;
                }
                Invalidate();
            }
            get { return _Circle; }
        }



        /// <summary>
        /// Like every color setter below, this one stores and repaints only when DefaultColor is
        /// false, and otherwise silently ignores the value. The getter always returns the current
        /// color.
        /// </summary>
        [CategoryAttribute("ColorButton"), Description("The normal border color")]
        public Color NormalBorderColor
        {
            set { if (_DefaultColor == false) { _NormalBorderColor = value; Invalidate(); } }
            get { return _NormalBorderColor; }
        }

        /// <summary>
        /// Border drawn for the MouseOver state and for Highlighted.
        /// </summary>
        [CategoryAttribute("ColorButton"), Description("The hover border color")]
        public Color HoverBorderColor
        {
            set { if (_DefaultColor == false) { _HoverBorderColor = value; Invalidate(); } }
            get { return _HoverBorderColor; }
        }

        /// <summary>
        /// Border drawn while _State is Clicked.
        /// </summary>
        [CategoryAttribute("ColorButton"), Description("The clicked border color")]
        public Color ClickedBorderColor
        {
            set { if (_DefaultColor == false) { _ClickedBorderColor = value; Invalidate(); } }
            get { return _ClickedBorderColor; }
        }

        /// <summary>
        /// Border drawn whenever Enabled is false.
        /// </summary>
        [CategoryAttribute("ColorButton"), Description("The disabled border color")]
        public Color DisabledBorderColor
        {
            set { if (_DefaultColor == false) { _DisabledBorderColor = value; Invalidate(); } }
            get { return _DisabledBorderColor; }
        }

        /// <summary>
        /// Together with B, this gives the upper half's gradient in the normal state. If all four
        /// normal colors equal Color.Transparent, OnPaint fills with a solid brush instead of
        /// gradients.
        /// </summary>
        [CategoryAttribute("ColorButton"), Description("Normal color A")]
        public Color NormalColorA
        {
            set { if (_DefaultColor == false) { _NormalColorA = value; Invalidate(); } }
            get { return _NormalColorA; }
        }

        [CategoryAttribute("ColorButton"), Description("Normal color B")]
        public Color NormalColorB
        {
            set { if (_DefaultColor == false) { _NormalColorB = value; Invalidate(); } }
            get { return _NormalColorB; }
        }

        [CategoryAttribute("ColorButton"), Description("Normal color C")]
        public Color NormalColorC
        {
            set { if (_DefaultColor == false) { _NormalColorC = value; Invalidate(); } }
            get { return _NormalColorC; }
        }

        [CategoryAttribute("ColorButton"), Description("Normal color D")]
        public Color NormalColorD
        {
            set { if (_DefaultColor == false) { _NormalColorD = value; Invalidate(); } }
            get { return _NormalColorD; }
        }



        /// <summary>
        /// Hover colors A to D are shared by the MouseOver state and the Highlighted look.
        /// </summary>
        [CategoryAttribute("ColorButton"), Description("Hover color A")]
        public Color HoverColorA
        {
            set { if (_DefaultColor == false) { _HoverColorA = value; Invalidate(); } }
            get { return _HoverColorA; }
        }

        [CategoryAttribute("ColorButton"), Description("Hover color B")]
        public Color HoverColorB
        {
            set { if (_DefaultColor == false) { _HoverColorB = value; Invalidate(); } }
            get { return _HoverColorB; }
        }

        [CategoryAttribute("ColorButton"), Description("Hover color C")]
        public Color HoverColorC
        {
            set { if (_DefaultColor == false) { _HoverColorC = value; Invalidate(); } }
            get { return _HoverColorC; }
        }

        [CategoryAttribute("ColorButton"), Description("Hover color D")]
        public Color HoverColorD
        {
            set { if (_DefaultColor == false) { _HoverColorD = value; Invalidate(); } }
            get { return _HoverColorD; }
        }


        /// <summary>
        /// Clicked colors A to D apply only while the mouse button is down on an enabled,
        /// unhighlighted control.
        /// </summary>
        [CategoryAttribute("ColorButton"), Description("Clicked color A")]
        public Color ClickedColorA
        {
            set { if (_DefaultColor == false) { _ClickedColorA = value; Invalidate(); } }
            get { return _ClickedColorA; }
        }

        [CategoryAttribute("ColorButton"), Description("Clicked color B")]
        public Color ClickedColorB
        {
            set { if (_DefaultColor == false) { _ClickedColorB = value; Invalidate(); } }
            get { return _ClickedColorB; }
        }

        [CategoryAttribute("ColorButton"), Description("Clicked color C")]
        public Color ClickedColorC
        {
            set { if (_DefaultColor == false) { _ClickedColorC = value; Invalidate(); } }
            get { return _ClickedColorC; }
        }

        [CategoryAttribute("ColorButton"), Description("Clicked color D")]
        public Color ClickedColorD
        {
            set { if (_DefaultColor == false) { _ClickedColorD = value; Invalidate(); } }
            get { return _ClickedColorD; }
        }
        

        /// <summary>
        /// Disabled colors A to D are used whenever Enabled is false, whatever the other states
        /// hold.
        /// </summary>
        [CategoryAttribute("ColorButton"), Description("Disabled color A")]
        public Color DisabledColorA
        {
            set { if (_DefaultColor == false) { _DisabledColorA = value; Invalidate(); } }
            get { return _DisabledColorA; }
        }

        [CategoryAttribute("ColorButton"), Description("Disabled color B")]
        public Color DisabledColorB
        {
            set { if (_DefaultColor == false) { _DisabledColorB = value; Invalidate(); } }
            get { return _DisabledColorB; }
        }

        [CategoryAttribute("ColorButton"), Description("Disabled color C")]
        public Color DisabledColorC
        {
            set { if (_DefaultColor == false) { _DisabledColorC = value; Invalidate(); } }
            get { return _DisabledColorC; }
        }

        [CategoryAttribute("ColorButton"), Description("Disabled color D")]
        public Color DisabledColorD
        {
            set { if (_DefaultColor == false) { _DisabledColorD = value; Invalidate(); } }
            get { return _DisabledColorD; }
        }



        /// <summary>
        /// Setting false changes no colors; it only unlocks the twenty setters. Setting it back to
        /// true keeps whatever colors were stored and locks them again.
        /// </summary>
        [CategoryAttribute("ColorButton"), Description("Use Default Color?")]
        public bool DefaultColor
        {
            set { _DefaultColor = value; Invalidate(); }
            get { return _DefaultColor; }
        }


        /// <summary>
        /// Kept apart from the inherited Text property. It is null until assigned and is drawn only
        /// when Type is None.
        /// </summary>
        protected string _Text;
        [CategoryAttribute("ColorButton"), Description("Text of Button")]
        public string TextXU
        {
            set { _Text = value; Invalidate(); }
            get { return _Text; }
        }

        /// <summary>
        /// Builds a closed outline of baseRect with four quarter-circle corners, going clockwise
        /// from the top-left. Each AddArc after the first is joined to the end of the previous one
        /// by a straight line, which gives the four edges. The caller owns the returned path and
        /// must dispose it.
        /// </summary>
        protected GraphicsPath GetRoundCornerRect(Rectangle baseRect, float radius)
        {
            // With a radius out of range, the outline is the plain rectangle. The two half helpers
            // apply the same test, so all three paths fall back together.
            if (radius <= 0.0F || radius >= Math.Min(baseRect.Width, baseRect.Height) / 2.0)
            {
                GraphicsPath roundRect = new GraphicsPath();
                roundRect.AddRectangle(baseRect);
                roundRect.CloseFigure();
                return roundRect;
            }
            else
            {
                // top left arc  
                float curveSize = radius * 2.0F;
                // Each corner arc sits in a 2r by 2r box. For example, r = 10 gives 20x20 boxes.
                SizeF cornerSize = new SizeF(curveSize, curveSize);
                // The first box sits at the top-left corner of baseRect and is moved for each
                // later corner.
                RectangleF arc = new RectangleF(baseRect.Location, cornerSize);

                GraphicsPath path = new GraphicsPath();
                // Sweeps from 180° (left) to 270° (top) in screen coordinates, where angles run
                // clockwise.
                path.AddArc(arc, 180, 90);

                // top right arc  
                arc.X = baseRect.Right - curveSize;
                // Top-right corner, from top (270°) to right (0°). For a 143-wide rectangle and r
                // = 10, the box starts at x = 123.
                path.AddArc(arc, 270, 90);

                // bottom right arc  
                arc.Y = baseRect.Bottom - curveSize;
                // Bottom-right corner, from right (0°) to bottom (90°), after the box has been
                // moved to y = Bottom - 2r.
                path.AddArc(arc, 0, 90);
                // bottom left arc 
                arc.X = baseRect.Left;
                // Bottom-left corner, from bottom (90°) to left (180°).
                path.AddArc(arc, 90, 90);

                // Closing the figure draws the left edge, from the end of the bottom-left arc back
                // to the start of the top-left arc.
                path.CloseFigure();
                return path;
            }
        }



        /// <summary>
        /// Top half of round corner rectangle
        /// </summary>
        /// <param name="baseRect">The rectangle</param>
        /// <param name="radius">The radius of the corner</param>
        /// <returns></returns>
        protected GraphicsPath GetRoundCornerRectTop(Rectangle baseRect, float radius)
        {
            // Uses the same range test as GetRoundCornerRect, so the top half is square whenever
            // the full outline is.
            if (radius <= 0.0F || radius >= Math.Min(baseRect.Width, baseRect.Height) / 2.0)
            {
                GraphicsPath roundRect = new GraphicsPath();
                // Covers Height / 2 rows. For a 63-high rectangle, that is rows 0 to 30, with the
                // odd row left to the bottom half.
                Rectangle topR = new Rectangle(baseRect.X, baseRect.Y, baseRect.Width, baseRect.Height / 2);
                roundRect.AddRectangle(topR);
                roundRect.CloseFigure();
                return roundRect;
            }
            else
            {
                // For the rounded case: each corner box is 2r wide, and the half is closed by a
                // straight line across the vertical middle.
                float curveSize = radius * 2.0F;
                SizeF cornerSize = new SizeF(curveSize, curveSize);
                RectangleF arc = new RectangleF(baseRect.Location, cornerSize);

                GraphicsPath path = new GraphicsPath();

                // topL and topR lie on the middle row, y + Height / 2. For a rectangle 143x63 at
                // (0, 0), they are (0, 31) and (143, 31).
                Point topL = new Point(baseRect.X, baseRect.Y + (baseRect.Height / 2));
                Point topR = new Point(baseRect.X + baseRect.Width, baseRect.Y + (baseRect.Height / 2));
                // tCL and tCR mark the ends of the straight top edge. With r = 10 they are (20, 0)
                // and (123, 0).
                Point tCL = new Point((int)(baseRect.X + curveSize), baseRect.Y);
                Point tCR = new Point((int)(baseRect.Right - curveSize), baseRect.Y);
                // top left arc  
                path.AddArc(arc, 180, 90);
                // Straight top edge between the two upper arcs. The path also joins the end of the
                // first arc to tCL.
                path.AddLine(tCL, tCR);
                // top right arc  
                arc.X = baseRect.Right - curveSize;
                // The path draws a line from tCR to the start of this arc, then sweeps the
                // top-right corner down to the right side.
                path.AddArc(arc, 270, 90);
                // middle line
                path.AddLine(topR, topL);
                // After the middle line runs from right to left, closing the figure joins topL up
                // to the start of the top-left arc, which forms the left side.
                path.CloseFigure();
                return path;
            }
        }

        /// <summary>
        /// Bottom half of round corner rectangle
        /// </summary>
        /// <param name="baseRect">The rectangle</param>
        /// <param name="radius">Corner radius</param>
        /// <returns></returns>
        protected GraphicsPath GetRoundCornerRectBottom(Rectangle baseRect, float radius)
        {
            // Uses the same range test as the other two helpers. The float constant gives the same
            // result as 2.0 there.
            if (radius <= 0.0F || radius >= Math.Min(baseRect.Width, baseRect.Height) / 2.0F)
            {
                GraphicsPath roundRect = new GraphicsPath();
                // The bottom half takes the odd row, so an odd height leaves no unfilled line.
                Rectangle bottomR = new Rectangle(baseRect.X, baseRect.Y + (baseRect.Height / 2), baseRect.Width, baseRect.Height - baseRect.Height / 2);
                roundRect.AddRectangle(bottomR);
                roundRect.CloseFigure();
                return roundRect;
            }
            else
            {
                float curveSize = radius * 2.0F;
                SizeF cornerSize = new SizeF(curveSize, curveSize);
                RectangleF arc = new RectangleF(baseRect.Location, cornerSize);

                GraphicsPath path = new GraphicsPath();

                // The straight top edge of the lower half sits one row above the middle. For a
                // 63-high rectangle it is at y = 30, while the upper half reaches y = 31, so the
                // two fills overlap by a row instead of leaving a gap.
                Point bottomL = new Point(baseRect.X, baseRect.Y + ((baseRect.Height / 2) - 1));
                Point bottomR = new Point(baseRect.X + baseRect.Width, baseRect.Y + ((baseRect.Height / 2) - 1));

                // bottom line
                path.AddLine(bottomL, bottomR);
                // bottom right arc  
                arc.Y = baseRect.Bottom - curveSize;
                // Both coordinates are moved here because the box still sits at baseRect's
                // top-left, where it was created.
                arc.X = baseRect.Right - curveSize;
                // The path adds a line from bottomR down the right side to the start of this arc,
                // then sweeps to the bottom.
                path.AddArc(arc, 0, 90);
                // bottom left arc 
                arc.X = baseRect.Left;
                // The box moves back to the left edge at the same Y and sweeps from bottom to
                // left, then CloseFigure below draws the left side up to bottomL.
                path.AddArc(arc, 90, 90);
                // left side 
                path.CloseFigure();
                return path;
            }
        }





        #endregion


        #region Events

       

        /// <summary>
        /// Runs on every repaint. It rebuilds the symbol paths, builds and then releases the three
        /// outline paths, and draws the one look picked by Enabled, then Highlighted, then _State.
        /// Only the chosen branch uses ForeColor for text or symbols.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // minsize is the shorter client side, and each symbol size is a fraction of it, so
            // symbols fit both ways. t becomes the pen width for the Focus symbol.
            int width = ClientRectangle.Width, height = ClientRectangle.Height, minsize = width > height ? height : width, t;
            // Pen width grows by one pixel per 28 pixels of the shorter side, with a floor of 1.
            // For example, 64 gives 2, and 20 gives 0, which is raised to 1.
            if ((t = minsize / 28) < 1)
                t = 1;
            // Must run before any Fill or Draw call so that the outline and symbols use this mode.
            switch (_SmoothingQuality)
            {
                // None is mapped to the Graphics default rather than to a mode of its own.
                case SmoothingQualities.None:
                    e.Graphics.SmoothingMode = SmoothingMode.Default;
                    break;
                case SmoothingQualities.HighSpeed:
                    e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                    break;
                case SmoothingQualities.AntiAlias:
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    break;
                case SmoothingQualities.HighQuality:
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    break;
            }
            // symbolPath and secondSymbolPath are rebuilt on every paint because the Clicked branch
            // moves them in place with Transform. Reusing them across paints would let the 1-pixel
            // press offset pile up with each repaint. The previous paint's paths are released
            // first.
            if (symbolPath != null) { symbolPath.Dispose(); secondSymbolPath.Dispose(); }
            // Both fields are assigned together here, which is why the disposal check above only
            // tests symbolPath for null.
            symbolPath = new GraphicsPath();
            secondSymbolPath = new GraphicsPath();

            // Each case computes s with integer division before multiplying, so the result can be
            // smaller than the plain fraction suggests.
            int s; // size of the symbol
            switch (_Type)
            {
                // A triangle pointing right, moved right by width / 20 and up by height / 30 from
                // the center.
                case SpecialButtonTypes.Go:
                    // minsize / 7 is truncated before * 3. For 64 this gives 9 * 3 = 27, not 27.4.
                    s = minsize / 7 * 3;
                    // For a 144x64 control (s = 27, s / 2 = 13, width / 20 = 7, height / 30 = 2),
                    // the three points are (66, 17), (92, 30) and (66, 43).
                    symbolPath.AddLine(width / 2 - s / 2 + width / 20, height / 2 - s / 2 - height / 30, width / 2 + s / 2 + width / 20, height / 2 - height / 30);
                    symbolPath.AddLine(width / 2 + s / 2 + width / 20, height / 2 - height / 30, width / 2 - s / 2 + width / 20, height / 2 + s / 2 - height / 30);
                    symbolPath.AddLine(width / 2 - s / 2 + width / 20, height / 2 + s / 2 - height / 30, width / 2 - s / 2 + width / 20, height / 2 - s / 2 - height / 30);
                    break;
                // A square of side s, centered horizontally and moved up by height / 30.
                case SpecialButtonTypes.Stop:
                    // For 144x64, s = 21 and s / 2 = 10, so the square runs from (62, 20) to (82,
                    // 40).
                    s = minsize / 3;
                    symbolPath.AddLine(width / 2 - s / 2, height / 2 - s / 2 - height / 30, width / 2 + s / 2, height / 2 - s / 2 - height / 30);
                    symbolPath.AddLine(width / 2 + s / 2, height / 2 - s / 2 - height / 30, width / 2 + s / 2, height / 2 + s / 2 - height / 30);
                    symbolPath.AddLine(width / 2 + s / 2, height / 2 + s / 2 - height / 30, width / 2 - s / 2, height / 2 + s / 2 - height / 30);
                    symbolPath.AddLine(width / 2 - s / 2, height / 2 + s / 2 - height / 30, width / 2 - s / 2, height / 2 - s / 2 - height / 30);
                    break;
                // Two bars, each s / 3 wide, at the left and right edges of an s by s square. With
                // s = 21, they are x = 62 to 69 and x = 75 to 82.
                case SpecialButtonTypes.Pause:
                    s = minsize / 3;
                    // First bar: top edge, right edge, bottom edge, then back up the left edge.
                    // The figure is not closed explicitly; FillPath closes it.
                    symbolPath.AddLine(width / 2 - s / 2, height / 2 - s / 2 - height / 30, width / 2 - s / 2 + s / 3, height / 2 - s / 2 - height / 30);
                    symbolPath.AddLine(width / 2 - s / 2 + s / 3, height / 2 - s / 2 - height / 30, width / 2 - s / 2 + s / 3, height / 2 + s / 2 - height / 30);
                    symbolPath.AddLine(width / 2 - s / 2 + s / 3, height / 2 + s / 2 - height / 30, width / 2 - s / 2, height / 2 + s / 2 - height / 30);
                    symbolPath.AddLine(width / 2 - s / 2, height / 2 + s / 2 - height / 30, width / 2 - s / 2, height / 2 - s / 2 - height / 30);
                    // The second bar goes into its own path. More AddLine calls on symbolPath would
                    // chain onto the first bar's outline and join both bars into one figure.
                    secondSymbolPath.AddLine(width / 2 + s / 2 - s / 3, height / 2 - s / 2 - height / 30, width / 2 + s / 2, height / 2 - s / 2 - height / 30);
                    secondSymbolPath.AddLine(width / 2 + s / 2, height / 2 - s / 2 - height / 30, width / 2 + s / 2, height / 2 + s / 2 - height / 30);
                    secondSymbolPath.AddLine(width / 2 + s / 2, height / 2 + s / 2 - height / 30, width / 2 + s / 2 - s / 3, height / 2 + s / 2 - height / 30);
                    secondSymbolPath.AddLine(width / 2 + s / 2 - s / 3, height / 2 + s / 2 - height / 30, width / 2 + s / 2 - s / 3, height / 2 - s / 2 - height / 30);
                    break;
                // The same shape and offsets as Go, but with s = minsize / 5 * 2, which gives 24
                // for a 64-pixel side.
                case SpecialButtonTypes.Right:
                    s = minsize / 5 * 2;
                    symbolPath.AddLine(width / 2 - s / 2 + width / 20, height / 2 - s / 2 - height / 30, width / 2 + s / 2 + width / 20, height / 2 - height / 30);
                    symbolPath.AddLine(width / 2 + s / 2 + width / 20, height / 2 - height / 30, width / 2 - s / 2 + width / 20, height / 2 + s / 2 - height / 30);
                    symbolPath.AddLine(width / 2 - s / 2 + width / 20, height / 2 + s / 2 - height / 30, width / 2 - s / 2 + width / 20, height / 2 - s / 2 - height / 30);
                    break;
                // A mirror image of Right. The tip is on the left, and the triangle is moved left
                // by width / 30 instead of right.
                case SpecialButtonTypes.Left:
                    s = minsize / 5 * 2;
                    // For 144x64 (s = 24, width / 30 = 4), the points are the tip (56, 30), then
                    // (80, 18) and (80, 42).
                    symbolPath.AddLine(width / 2 - s / 2 - width / 30, height / 2 - height / 30, width / 2 + s / 2 - width / 30, height / 2 - s / 2 - height / 30);
                    symbolPath.AddLine(width / 2 + s / 2 - width / 30, height / 2 - s / 2 - height / 30, width / 2 + s / 2 - width / 30, height / 2 + s / 2 - height / 30);
                    symbolPath.AddLine(width / 2 + s / 2 - width / 30, height / 2 + s / 2 - height / 30, width / 2 - s / 2 - width / 30, height / 2 - height / 30);
                    break;
                // A triangle pointing up. Its base is raised by height / 15 and its tip by height
                // / 30.
                case SpecialButtonTypes.Up:
                    s = minsize / 5 * 2;
                    // For 144x64 (s = 24, height / 15 = 4, height / 30 = 2), the base runs from
                    // (60, 40) to (84, 40) and the tip is at (72, 18).
                    symbolPath.AddLine(width / 2 - s / 2, height / 2 + s / 2 - height / 15, width / 2, height / 2 - s / 2 - height / 30);
                    symbolPath.AddLine(width / 2, height / 2 - s / 2 - height / 30, width / 2 + s / 2, height / 2 + s / 2 - height / 15);
                    symbolPath.AddLine(width / 2 + s / 2, height / 2 + s / 2 - height / 15, width / 2 - s / 2, height / 2 + s / 2 - height / 15);
                    break;
                // A triangle pointing down. The base is on the unshifted top line, and only the
                // tip is raised by height / 30.
                case SpecialButtonTypes.Down:
                    s = minsize / 5 * 2;
                    // For 144x64 the base runs from (60, 20) to (84, 20), and the tip is at (72,
                    // 42).
                    symbolPath.AddLine(width / 2 - s / 2, height / 2 - s / 2, width / 2 + s / 2, height / 2 - s / 2);
                    symbolPath.AddLine(width / 2 + s / 2, height / 2 - s / 2, width / 2, height / 2 + s / 2 - height / 30);
                    symbolPath.AddLine(width / 2, height / 2 + s / 2 - height / 30, width / 2 - s / 2, height / 2 - s / 2);
                    break;
                // A roof in symbolPath above a body with a notch in secondSymbolPath. Both are
                // filled, not stroked.
                case SpecialButtonTypes.Home:
                    s = minsize / 3;

                    // The roof runs from the left eave, s / 6 above the center, up to the apex, s
                    // / 2 above the center.
                    symbolPath.AddLine(width / 2 - s / 2, height / 2 - s / 6, width / 2, height / 2 - s / 2);
                    // From the apex, the right slope rises to a step s / 6 to s / 3 right of
                    // center, which goes up to the apex's height before the slope continues down
                    // to the right eave.
                    symbolPath.AddLine(width / 2, height / 2 - s / 2, width / 2 + s / 6, height / 2 - s / 2 + s / 9);
                    symbolPath.AddLine(width / 2 + s / 6, height / 2 - s / 2 + s / 9, width / 2 + s / 6, height / 2 - s / 2);
                    symbolPath.AddLine(width / 2 + s / 6, height / 2 - s / 2, width / 2 + s / 3, height / 2 - s / 2);
                    // The right side of the step drops 2s / 9 below the top, then the slope
                    // continues down to the right eave.
                    symbolPath.AddLine(width / 2 + s / 3, height / 2 - s / 2, width / 2 + s / 3, height / 2 - s / 2 + s / 9 * 2);
                    symbolPath.AddLine(width / 2 + s / 3, height / 2 - s / 2 + s / 9 * 2, width / 2 + s / 2, height / 2 - s / 6);
                    symbolPath.AddLine(width / 2 + s / 2, height / 2 - s / 6, width / 2 - s / 2, height / 2 - s / 6);

                    // The body is kept in secondSymbolPath so it stays a separate figure from the
                    // roof in symbolPath. Its top sits s / 16 below the eaves. The notch in its
                    // bottom edge lies between s / 8 * 4 and s / 8 * 6 left of width / 2 + s / 2,
                    // and is s / 3 high.
                    secondSymbolPath.AddLine(width / 2 - s / 2 + s / 10, height / 2 - s / 6 + s / 16, width / 2 + s / 2 - s / 10, height / 2 - s / 6 + s / 16);
                    secondSymbolPath.AddLine(width / 2 + s / 2 - s / 10, height / 2 - s / 6 + s / 16, width / 2 + s / 2 - s / 10, height / 2 + s / 2);
                    secondSymbolPath.AddLine(width / 2 + s / 2 - s / 10, height / 2 + s / 2, width / 2 + s / 2 - s / 8 * 4, height / 2 + s / 2);
                    secondSymbolPath.AddLine(width / 2 + s / 2 - s / 8 * 4, height / 2 + s / 2, width / 2 + s / 2 - s / 8 * 4, height / 2 + s / 2 - s / 3);
                    secondSymbolPath.AddLine(width / 2 + s / 2 - s / 8 * 4, height / 2 + s / 2 - s / 3, width / 2 + s / 2 - s / 8 * 6, height / 2 + s / 2 - s / 3);
                    secondSymbolPath.AddLine(width / 2 + s / 2 - s / 8 * 6, height / 2 + s / 2 - s / 3, width / 2 + s / 2 - s / 8 * 6, height / 2 + s / 2);
                    secondSymbolPath.AddLine(width / 2 + s / 2 - s / 8 * 6, height / 2 + s / 2, width / 2 - s / 2 + s / 10, height / 2 + s / 2);
                    break;
                // A ring with a cross and a small center circle. It is the only symbol drawn with
                // a pen of width t instead of being filled.
                case SpecialButtonTypes.Focus:
                    s = minsize / 3;
                    // The left and top insets, width / 18 and height / 18, cancel half of the
                    // width / 9 and height / 9 reductions. This keeps the ellipse centered on
                    // (width / 2, height / 2), up to integer rounding, while its shape follows the
                    // control's proportions.
                    symbolPath.AddEllipse(width / 2 - s / 2 + width / 18, height / 2 - s / 2 + height / 18, s - width / 9, s - height / 9);
                    // A vertical stroke of length s through the center, in the same path as the
                    // ring, which it is drawn after.
                    symbolPath.AddLine(width / 2, height / 2 - s / 2, width / 2, height / 2 + s / 2);
                    // The horizontal stroke goes into secondSymbolPath, not symbolPath. An AddLine
                    // after the vertical line in symbolPath would be joined to it by a connecting
                    // segment, whereas AddEllipse always starts its own figure.
                    secondSymbolPath.AddLine(width / 2 - s / 2, height / 2, width / 2 + s / 2, height / 2);
                    // A circle of diameter s / 5 at the center, stroked like the rest. AddEllipse
                    // starts a new figure, so it is not joined to the vertical line.
                    symbolPath.AddEllipse(width / 2 - s / 10, height / 2 - s / 10, s / 5, s / 5);
                    break;
                // No symbol is built, so both paths stay empty, and the drawing switches below
                // draw TextXU instead.
                case SpecialButtonTypes.None:
                    break;
            }
            #region core
            // Measured on every paint, even when Type draws a symbol and the result is not used.
            SizeF fontsize = e.Graphics.MeasureString(_Text, this.Font);
            // Centers the text on the control's size. For 144x64 and text measuring 40 by 13,
            // textx = 72 - 20 = 52 and texty = 32 - 6 = 26.
            int textx = this.Size.Width / 2 - (int)(fontsize.Width / 2);
            int texty = this.Size.Height / 2 - (int)(fontsize.Height / 2);
            // One pixel narrower and shorter than the client area, so the 1-pixel border on the
            // right and bottom edges falls inside the control.
            Rectangle baseRect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);

            // All three paths use the same radius, so they fall back to square corners together.
            // They are disposed at the end of paint or at the early return.
            GraphicsPath path = GetRoundCornerRect(baseRect, _RectCornerRoundness);
            GraphicsPath topHalf = GetRoundCornerRectTop(baseRect, _RectCornerRoundness);
            GraphicsPath bottomHalf = GetRoundCornerRectBottom(baseRect, _RectCornerRoundness);

            // A zero-width client area, or one under 2 pixels high where the top gradient would
            // have no length, paints nothing, not even the background.
            if (width == 0 || this.Height < 2)
            {
                path.Dispose(); topHalf.Dispose(); bottomHalf.Dispose();
                return;
            }

            // Precedence: a disabled control beats everything, then Highlighted, then _State. The
            // disabled look draws its border in DisabledBorderColor.
            if (this.Enabled == false)
            {
                #region DisabledColors
                // The upper gradient runs from colour A at y = 0 to colour B at y = Height / 2.
                // For Height 64 that is 0 to 32, which covers the upper half's rows 0 to 31.
                LinearGradientBrush grad = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height / 2), _DisabledColorA, _DisabledColorB);
                e.Graphics.FillPath(grad, topHalf);
                grad.Dispose();

                // The lower gradient starts two rows above the middle. For Height 64 it runs from
                // y = 30, where the rounded lower half begins, to 64.
                grad = new LinearGradientBrush(new Point(0, this.Height / 2 - 2), new Point(0, this.Height), _DisabledColorC, _DisabledColorD);
                e.Graphics.FillPath(grad, bottomHalf);
                grad.Dispose();
                // The border goes on after both fills so that the fills do not cover it.
                using (Pen border = new Pen(_DisabledBorderColor, 1)) { e.Graphics.DrawPath(border, path); }
                #endregion

                #region TypeDrawing_Disabled

                // Each case uses the current ForeColor. The shapes were built at the start of this
                // paint.
                switch (_Type)
                {
                    // Text is drawn only for None, and symbol types draw no text.
                    case SpecialButtonTypes.None:
                        using (SolidBrush textBrush = new SolidBrush(this.ForeColor)) { e.Graphics.DrawString(_Text, this.Font, textBrush, textx, texty); }
                        break;
                    case SpecialButtonTypes.Go:

                        // Filled types use a single solid ForeColor brush per paint.
                        SolidBrush fillbrush = new SolidBrush(this.ForeColor);
                        e.Graphics.FillPath(fillbrush, symbolPath);
                        fillbrush.Dispose();
                        break;
                    case SpecialButtonTypes.Stop:

                        SolidBrush fillbrush1 = new SolidBrush(this.ForeColor);
                        e.Graphics.FillPath(fillbrush1, symbolPath);
                        fillbrush1.Dispose();
                        break;
                    case SpecialButtonTypes.Pause:

                        // Both bars are filled with the same brush, one path at a time.
                        SolidBrush fillbrush2 = new SolidBrush(this.ForeColor);
                        e.Graphics.FillPath(fillbrush2, symbolPath);
                        e.Graphics.FillPath(fillbrush2, secondSymbolPath);
                        fillbrush2.Dispose();
                        break;
                    case SpecialButtonTypes.Right:

                        SolidBrush fillbrush3 = new SolidBrush(this.ForeColor);
                        e.Graphics.FillPath(fillbrush3, symbolPath);
                        fillbrush3.Dispose();
                        break;
                    case SpecialButtonTypes.Left:

                        SolidBrush fillbrush4 = new SolidBrush(this.ForeColor);
                        e.Graphics.FillPath(fillbrush4, symbolPath);
                        fillbrush4.Dispose();
                        break;
                    case SpecialButtonTypes.Up:

                        SolidBrush fillbrush5 = new SolidBrush(this.ForeColor);
                        e.Graphics.FillPath(fillbrush5, symbolPath);
                        fillbrush5.Dispose();
                        break;
                    case SpecialButtonTypes.Down:

                        SolidBrush fillbrush6 = new SolidBrush(this.ForeColor);
                        e.Graphics.FillPath(fillbrush6, symbolPath);
                        fillbrush6.Dispose();
                        break;
                    case SpecialButtonTypes.Home:

                        SolidBrush fillbrush7 = new SolidBrush(this.ForeColor);
                        e.Graphics.FillPath(fillbrush7, symbolPath);
                        e.Graphics.FillPath(fillbrush7, secondSymbolPath);
                        fillbrush7.Dispose();
                        break;
                    case SpecialButtonTypes.Focus:
                        // Focus is stroked with pen width t rather than filled, so the ring and
                        // center circle stay hollow.
                        using (Pen pen = new Pen(this.ForeColor, t)) { e.Graphics.DrawPath(pen, symbolPath); }
                        using (Pen pen = new Pen(this.ForeColor, t)) { e.Graphics.DrawPath(pen, secondSymbolPath); }

                        break;
                }

                #endregion
            }
            else
            {
                // Checked after Enabled and before _State, so the highlight overrides hover,
                // normal and pressed, but not disabled.
                if (Highlighted == true)
                {
                    #region HoverDraw & MouseLeft Draw

                    // Same gradient stops and hover colors as the MouseOver case below.
                    LinearGradientBrush grad = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height / 2), _HoverColorA, _HoverColorB);
                    e.Graphics.FillPath(grad, topHalf);
                    grad.Dispose();
                    grad = new LinearGradientBrush(new Point(0, this.Height / 2 - 2), new Point(0, this.Height), _HoverColorC, _HoverColorD);
                    e.Graphics.FillPath(grad, bottomHalf);
                    grad.Dispose();
                    using (Pen pen = new Pen(_HoverBorderColor, 1)) { e.Graphics.DrawPath(pen, path); }

                    #region TypeDrawing - Mouse Enter


                    // The same drawing as the disabled branch: text for None, filled symbols, and
                    // a stroked Focus.
                    switch (_Type)
                    {

                        case SpecialButtonTypes.None:
                            using (SolidBrush textBrush = new SolidBrush(this.ForeColor)) { e.Graphics.DrawString(_Text, this.Font, textBrush, textx, texty); }
                            break;
                        case SpecialButtonTypes.Go:
                            SolidBrush fillbrush = new SolidBrush(this.ForeColor);
                            e.Graphics.FillPath(fillbrush, symbolPath);
                            fillbrush.Dispose();
                            break;
                        case SpecialButtonTypes.Stop:
                            SolidBrush fillbrush1 = new SolidBrush(this.ForeColor);
                            e.Graphics.FillPath(fillbrush1, symbolPath);
                            fillbrush1.Dispose();
                            break;
                        case SpecialButtonTypes.Pause:
                            SolidBrush fillbrush2 = new SolidBrush(this.ForeColor);
                            e.Graphics.FillPath(fillbrush2, symbolPath);
                            e.Graphics.FillPath(fillbrush2, secondSymbolPath);
                            fillbrush2.Dispose();
                            break;
                        case SpecialButtonTypes.Right:
                            SolidBrush fillbrush3 = new SolidBrush(this.ForeColor);
                            e.Graphics.FillPath(fillbrush3, symbolPath);
                            fillbrush3.Dispose();
                            break;
                        case SpecialButtonTypes.Left:
                            SolidBrush fillbrush4 = new SolidBrush(this.ForeColor);
                            e.Graphics.FillPath(fillbrush4, symbolPath);
                            fillbrush4.Dispose();
                            break;
                        case SpecialButtonTypes.Up:
                            SolidBrush fillbrush5 = new SolidBrush(this.ForeColor);
                            e.Graphics.FillPath(fillbrush5, symbolPath);
                            fillbrush5.Dispose();
                            break;
                        case SpecialButtonTypes.Down:
                            SolidBrush fillbrush6 = new SolidBrush(this.ForeColor);
                            e.Graphics.FillPath(fillbrush6, symbolPath);
                            fillbrush6.Dispose();
                            break;
                        case SpecialButtonTypes.Home:
                            SolidBrush fillbrush7 = new SolidBrush(this.ForeColor);
                            e.Graphics.FillPath(fillbrush7, symbolPath);
                            e.Graphics.FillPath(fillbrush7, secondSymbolPath);
                            fillbrush7.Dispose();
                            break;
                        case SpecialButtonTypes.Focus:
                            using (Pen pen = new Pen(this.ForeColor, t)) { e.Graphics.DrawPath(pen, symbolPath); }
                            using (Pen pen = new Pen(this.ForeColor, t)) { e.Graphics.DrawPath(pen, secondSymbolPath); }
                            break;
                    }


                    #endregion


                    #endregion
                }
                else
                {
                    // Reached only when the control is enabled and not highlighted. Each state
                    // draws its own colors and then the same symbol or text.
                    switch (_State)
                    {
                        case _States.Normal:
                            #region Normal Draw
                            // The chain holds only when all four normal colors equal
                            // Color.Transparent. In that case one solid brush is used instead of
                            // two gradients.
                            if (
                                (NormalColorA == NormalColorB) &&
                                (NormalColorC == NormalColorD) &&
                                (NormalColorA == NormalColorD) &&
                                (NormalColorD == Color.Transparent)
                                )
                            {
                                // One brush fills both halves with colour A, the value all four
                                // share in this branch.
                                SolidBrush solid = new SolidBrush(_NormalColorA);
                                e.Graphics.FillPath(solid, topHalf);
                                e.Graphics.FillPath(solid, bottomHalf);
                                solid.Dispose();
                            }
                            else
                            {


                                // The same upper and lower gradient stops as the other states,
                                // using the normal colors.
                                LinearGradientBrush grads = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height / 2), _NormalColorA, _NormalColorB);
                                e.Graphics.FillPath(grads, topHalf);
                                grads.Dispose();
                                grads = new LinearGradientBrush(new Point(0, this.Height / 2 - 2), new Point(0, this.Height), _NormalColorC, _NormalColorD);
                                e.Graphics.FillPath(grads, bottomHalf);
                                grads.Dispose();
                            }

                            // Normal border over both halves, one pixel wide.
                            using (Pen pen = new Pen(_NormalBorderColor, 1)) { e.Graphics.DrawPath(pen, path); }


                            #region TypeDrawing - Normal

                            switch (_Type)
                            {
                                case SpecialButtonTypes.None:
                                    using (SolidBrush textBrush = new SolidBrush(this.ForeColor)) { e.Graphics.DrawString(_Text, this.Font, textBrush, textx, texty); }
                                    break;
                                case SpecialButtonTypes.Go:
                                    SolidBrush fillbrush = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush, symbolPath);
                                    fillbrush.Dispose();
                                    break;
                                case SpecialButtonTypes.Stop:
                                    SolidBrush fillbrush1 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush1, symbolPath);
                                    fillbrush1.Dispose();
                                    break;
                                case SpecialButtonTypes.Pause:
                                    SolidBrush fillbrush2 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush2, symbolPath);
                                    e.Graphics.FillPath(fillbrush2, secondSymbolPath);
                                    fillbrush2.Dispose();
                                    break;
                                case SpecialButtonTypes.Right:
                                    SolidBrush fillbrush3 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush3, symbolPath);
                                    fillbrush3.Dispose();
                                    break;
                                case SpecialButtonTypes.Left:
                                    SolidBrush fillbrush4 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush4, symbolPath);
                                    fillbrush4.Dispose();
                                    break;
                                case SpecialButtonTypes.Up:
                                    SolidBrush fillbrush5 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush5, symbolPath);
                                    fillbrush5.Dispose();
                                    break;
                                case SpecialButtonTypes.Down:
                                    SolidBrush fillbrush6 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush6, symbolPath);
                                    fillbrush6.Dispose();
                                    break;
                                case SpecialButtonTypes.Home:
                                    SolidBrush fillbrush7 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush7, symbolPath);
                                    e.Graphics.FillPath(fillbrush7, secondSymbolPath);
                                    fillbrush7.Dispose();
                                    break;
                                case SpecialButtonTypes.Focus:
                                    using (Pen pen = new Pen(this.ForeColor, t)) { e.Graphics.DrawPath(pen, symbolPath); }
                                    using (Pen pen = new Pen(this.ForeColor, t)) { e.Graphics.DrawPath(pen, secondSymbolPath); }
                                    break;
                            }
                            #endregion
                            break;
                            #endregion
                        // Draws the same look as Highlighted, so a highlighted button and a
                        // hovered one look alike.
                        case _States.MouseOver:
                            #region HoverDraw & MouseLeft Draw
                            // The same hover gradients as the Highlighted branch.
                            LinearGradientBrush gradm = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height / 2), _HoverColorA, _HoverColorB);
                            e.Graphics.FillPath(gradm, topHalf);
                            gradm.Dispose();
                            gradm = new LinearGradientBrush(new Point(0, this.Height / 2 - 2), new Point(0, this.Height), _HoverColorC, _HoverColorD);
                            e.Graphics.FillPath(gradm, bottomHalf);
                            gradm.Dispose();
                            using (Pen pen = new Pen(_HoverBorderColor, 1)) { e.Graphics.DrawPath(pen, path); }

                            #region TypeDrawing - Mouse Enter


                            switch (_Type)
                            {
                                case SpecialButtonTypes.None:
                                    using (SolidBrush textBrush = new SolidBrush(this.ForeColor)) { e.Graphics.DrawString(_Text, this.Font, textBrush, textx, texty); }
                                    break;
                                case SpecialButtonTypes.Go:
                                    SolidBrush fillbrush = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush, symbolPath);
                                    fillbrush.Dispose();
                                    break;
                                case SpecialButtonTypes.Stop:
                                    SolidBrush fillbrush1 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush1, symbolPath);
                                    fillbrush1.Dispose();
                                    break;
                                case SpecialButtonTypes.Pause:
                                    SolidBrush fillbrush2 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush2, symbolPath);
                                    e.Graphics.FillPath(fillbrush2, secondSymbolPath);
                                    fillbrush2.Dispose();
                                    break;
                                case SpecialButtonTypes.Right:
                                    SolidBrush fillbrush3 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush3, symbolPath);
                                    fillbrush3.Dispose();
                                    break;
                                case SpecialButtonTypes.Left:
                                    SolidBrush fillbrush4 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush4, symbolPath);
                                    fillbrush4.Dispose();
                                    break;
                                case SpecialButtonTypes.Up:
                                    SolidBrush fillbrush5 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush5, symbolPath);
                                    fillbrush5.Dispose();
                                    break;
                                case SpecialButtonTypes.Down:
                                    SolidBrush fillbrush6 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush6, symbolPath);
                                    fillbrush6.Dispose();
                                    break;
                                case SpecialButtonTypes.Home:
                                    SolidBrush fillbrush7 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush7, symbolPath);
                                    e.Graphics.FillPath(fillbrush7, secondSymbolPath);
                                    fillbrush7.Dispose();
                                    break;
                                case SpecialButtonTypes.Focus:
                                    using (Pen pen = new Pen(this.ForeColor, t)) { e.Graphics.DrawPath(pen, symbolPath); }
                                    using (Pen pen = new Pen(this.ForeColor, t)) { e.Graphics.DrawPath(pen, secondSymbolPath); }
                                    break;
                            }


                            #endregion

                            #endregion
                            break;
                        // The pressed look uses the clicked colors. Text moves one pixel right and
                        // one down, and symbols move one pixel down only.
                        case _States.Clicked:
                            #region Click Draw
                            // Same gradient stops as the other states, with the clicked colors.
                            LinearGradientBrush gradmk = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height / 2), _ClickedColorA, _ClickedColorB);
                            e.Graphics.FillPath(gradmk, topHalf);
                            gradmk.Dispose();
                            gradmk = new LinearGradientBrush(new Point(0, this.Height / 2 - 2), new Point(0, this.Height), _ClickedColorC, _ClickedColorD);
                            e.Graphics.FillPath(gradmk, bottomHalf);
                            gradmk.Dispose();
                            using (Pen pen = new Pen(_ClickedBorderColor, 1)) { e.Graphics.DrawPath(pen, path); }
                            #region TypeDrawing - Clicked

                            switch (_Type)
                            {
                                case SpecialButtonTypes.None:
                                    // The only place where text moves. The +1 in both directions
                                    // is relative to the centered textx and texty.
                                    using (SolidBrush textBrush = new SolidBrush(this.ForeColor)) { e.Graphics.DrawString(_Text, this.Font, textBrush, textx + 1, texty + 1); }
                                    break;
                                case SpecialButtonTypes.Go:
                                    // Transform rewrites symbolPath's own points. The offset does
                                    // not carry over because symbolPath is recreated at the start
                                    // of every paint.
                                    Matrix offset = new Matrix();
                                    // Translate(0, 1) moves every point of the path one pixel
                                    // down.
                                    offset.Translate(0, 1);
                                    // Changes the path's stored points in place. The matrix is
                                    // disposed after the fill.
                                    symbolPath.Transform(offset);
                                    SolidBrush fillbrush = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush, symbolPath);
                                    fillbrush.Dispose();
                                    offset.Dispose();
                                    break;
                                case SpecialButtonTypes.Stop:
                                    Matrix offset1 = new Matrix();
                                    offset1.Translate(0, 1);
                                    symbolPath.Transform(offset1);
                                    SolidBrush fillbrush1 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush1, symbolPath);
                                    fillbrush1.Dispose();
                                    offset1.Dispose();
                                    break;
                                case SpecialButtonTypes.Pause:
                                    // A single matrix is applied to both bars, so they move
                                    // together.
                                    Matrix offset3 = new Matrix();
                                    offset3.Translate(0, 1);
                                    symbolPath.Transform(offset3);
                                    secondSymbolPath.Transform(offset3);
                                    SolidBrush fillbrush2 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush2, symbolPath);
                                    e.Graphics.FillPath(fillbrush2, secondSymbolPath);
                                    fillbrush2.Dispose();
                                    offset3.Dispose();
                                    break;
                                case SpecialButtonTypes.Right:
                                    Matrix offset5 = new Matrix();
                                    offset5.Translate(0, 1);
                                    symbolPath.Transform(offset5);
                                    SolidBrush fillbrush3 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush3, symbolPath);
                                    fillbrush3.Dispose();
                                    offset5.Dispose();
                                    break;
                                case SpecialButtonTypes.Left:
                                    Matrix offset6 = new Matrix();
                                    offset6.Translate(0, 1);
                                    symbolPath.Transform(offset6);
                                    SolidBrush fillbrush4 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush4, symbolPath);
                                    fillbrush4.Dispose();
                                    offset6.Dispose();
                                    break;
                                case SpecialButtonTypes.Up:
                                    Matrix offset7 = new Matrix();
                                    offset7.Translate(0, 1);
                                    symbolPath.Transform(offset7);
                                    SolidBrush fillbrush5 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush5, symbolPath);
                                    fillbrush5.Dispose();
                                    offset7.Dispose();
                                    break;
                                case SpecialButtonTypes.Down:
                                    Matrix offset8 = new Matrix();
                                    offset8.Translate(0, 1);
                                    symbolPath.Transform(offset8);
                                    SolidBrush fillbrush6 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush6, symbolPath);
                                    fillbrush6.Dispose();
                                    offset8.Dispose();
                                    break;
                                case SpecialButtonTypes.Home:
                                    Matrix offset9 = new Matrix();
                                    offset9.Translate(0, 1);
                                    symbolPath.Transform(offset9);
                                    secondSymbolPath.Transform(offset9);
                                    SolidBrush fillbrush7 = new SolidBrush(this.ForeColor);
                                    e.Graphics.FillPath(fillbrush7, symbolPath);
                                    e.Graphics.FillPath(fillbrush7, secondSymbolPath);
                                    fillbrush7.Dispose();
                                    offset9.Dispose();
                                    break;
                                // Both the ring path and the horizontal stroke move down before
                                // they are drawn with pen width t.
                                case SpecialButtonTypes.Focus:
                                    Matrix offset10 = new Matrix();
                                    offset10.Translate(0, 1);
                                    symbolPath.Transform(offset10);
                                    secondSymbolPath.Transform(offset10);
                                    using (Pen pen = new Pen(this.ForeColor, t)) { e.Graphics.DrawPath(pen, symbolPath); }
                                    using (Pen pen = new Pen(this.ForeColor, t)) { e.Graphics.DrawPath(pen, secondSymbolPath); }
                                    offset10.Dispose();
                                    break;
                            }


                            #endregion
                            #endregion
                            break;
                    }
                }
            }
            // Releases the outline paths built for this paint. The symbol paths stay in the fields
            // until the start of the next paint.
            path.Dispose(); topHalf.Dispose(); bottomHalf.Dispose();
            #endregion
        }



        #endregion
        #region PublicControlNormalType

        /// <summary>
        /// Lets code turn the hover look on or off without mouse input. It has an effect only while
        /// the control is enabled.
        /// </summary>
        public void HighlightIt(bool On)
        {
            // Turning the highlight on while disabled does nothing.
            if (On == true)
            {
                if (this.Enabled == true)
                {
                    Highlighted = true;
                    this.Invalidate();
                }
                return;
            }
            // Turning it off while disabled leaves Highlighted true, so the highlight shows again
            // once the control is enabled.
            if (this.Enabled == true && Highlighted == true)
            {
                Highlighted = false;
                this.Invalidate();
            }
        }

        #region MouseOver
        /// <summary>
        /// Returns to the normal look when the pointer leaves, but only if the control is enabled
        /// and does not have focus.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (this.Enabled == true)
            {
                // A focused control keeps its current look, whether hover or pressed, until
                // OnLeave resets a MouseOver state.
                if (!this.Focused)
                {
                    _State = _States.Normal;
                    this.Invalidate();
                }
                // Because base is called only when enabled, MouseLeave subscribers are not raised
                // while the control is disabled.
                base.OnMouseLeave(e);
            }
        }


        /// <summary>
        /// Any enabled entry shows the hover look, and MouseEnter is raised only in that case.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            if (this.Enabled == true)
            {
                _State = _States.MouseOver;
                this.Invalidate();
                base.OnMouseEnter(e);
            }
        }


        /// <summary>
        /// Releasing the button returns to the hover look, not to normal. OnMouseLeave or OnLeave
        /// later returns it to normal.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.Enabled == true)
            {
                // A release that arrives without a matching enabled press leaves the state
                // unchanged.
                if (_State == _States.Clicked)
                {
                    _State = _States.MouseOver;
                    this.Invalidate();
                }
            }
            // Unlike the other mouse overrides, this one raises MouseUp whether or not the control
            // is enabled.
            base.OnMouseUp(e);
        }

        /// <summary>
        /// It also sets MouseOver while the button is held down, which replaces a Clicked look with
        /// the hover one.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            if (this.Enabled == true)
            {
                _State = _States.MouseOver;
                this.Invalidate();
                base.OnMouseHover(e);
            }
        }

        /// <summary>
        /// Shows the pressed look until OnMouseUp. MouseDown is raised only when the control is
        /// enabled.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Enabled == true)
            {
                _State = _States.Clicked;
                this.Invalidate();
                base.OnMouseDown(e);
            }
        }


        /// <summary>
        /// When focus moves elsewhere, only a MouseOver look is reset. A Clicked state is left as
        /// it is.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (this.Enabled == true)
            {
                // The hover look given by OnGotFocus ends here, which is what OnMouseLeave waits
                // for while the control is focused.
                if (_State == _States.MouseOver)
                {
                    _State = _States.Normal;
                    this.Invalidate();
                }
            }
            base.OnLeave(e);
        }
        /// <summary>
        /// Sets the hover look whenever focus arrives, even when disabled. The disabled paint
        /// branch ignores _State, so this shows only once the control is enabled.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            _State = _States.MouseOver;
            this.Invalidate();
            base.OnGotFocus(e);
        }


        /// <summary>
        /// Click is raised only while the control is enabled.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (this.Enabled == true)
            {
                base.OnClick(e);
            }
        }
        #endregion



        #endregion
    }
}
