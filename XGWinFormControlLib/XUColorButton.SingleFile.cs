/*
 * Draws a Windows Forms user control as a button, in three layers: an upper and a lower half, each
 * filled with a vertical two-color gradient; a one-pixel outline; and either centered text or a
 * vector glyph. Mouse and focus overrides move a shared state field between normal, mouse-over and
 * clicked, and each change calls Invalidate. OnPaint then reads Enabled, the highlight flag and
 * that state to pick one of four color sets. The outline and both halves come from three path
 * builders that round corners by RectCornerRoundness. The glyph paths are rebuilt from the current
 * client size on every paint. Color setters store values only while DefaultColor is false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace XGWinFormControlLib
{
    /// <summary>
    /// User Interface part color changing button control class
    /// </summary>
    public class XUColorButton : UserControl
    {
        #region  design code
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        /// <summary>
        /// GraphicsPath for painting buttons
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath innerPath0;
        /// <summary>
        /// Second glyph path, used for the part of the Pause, Home and Focus glyphs drawn apart
        /// from innerPath0. OnPaint always creates both paths together, so innerPath1 is non-null
        /// whenever innerPath0 is. The dispose calls in OnPaint and Dispose rely on that and test
        /// only innerPath0.
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath innerPath1;

        /// <summary>
        /// Quality controlling by Smoothing Quality properties
        /// </summary>
        public enum SmoothingQualities
        {
            /// <summary>
            /// Default setting for the GDI+ system when no anti-aliasing
            /// </summary>
            None,
            /// <summary>
            /// Anti-aliasing setting for High-speed 
            /// </summary>
            HighSpeed,
            /// <summary>
            /// Anti-aliasing setting for drawing
            /// </summary>
            AntiAlias,
            /// <summary>
            /// Anti-aliasing setting for the best rendering quality
            /// </summary>
            HighQuality,
        }

        #region VARIABLES
            /// <summary>
            /// Selects which glyph OnPaint builds and draws. With None, the text in _Text is drawn
            /// instead and no glyph appears.
            /// </summary>
            protected SpecialButtonTypes _Type = SpecialButtonTypes.None;
            /// <summary>
            /// While true, every color setter drops its value without error. OnPaint reads the
            /// color fields whatever this flag holds, so the flag gates only assignment, not
            /// painting.
            /// </summary>
            private bool _DefaultColor = true;
            /// <summary>
            /// Mapped to a GDI+ SmoothingMode at the start of each paint. The default gives the
            /// smoothest curves on rounded corners and circles.
            /// </summary>
            private SmoothingQualities _SmoothingQuality = SmoothingQualities.HighQuality;

            /// <summary>
            /// Each color set follows the same roles. A is the color at the top edge and B the
            /// color at the vertical middle of the upper half. C is the color two rows above the
            /// middle and D the color at the bottom edge of the lower half.
            /// </summary>
            private System.Drawing.Color _NormalBorderColor = System.Drawing.Color.DarkBlue;
            private System.Drawing.Color _NormalColorA = System.Drawing.Color.FromArgb(100, 225, 255);
            private System.Drawing.Color _NormalColorB = System.Drawing.Color.FromArgb(0, 105, 230);
            private System.Drawing.Color _NormalColorC = System.Drawing.Color.FromArgb(0, 0, 150);
            private System.Drawing.Color _NormalColorD = System.Drawing.Color.FromArgb(20, 135, 255);

            /// <summary>
            /// The hover set serves two cases: the MouseOver state, and any time Highlighted is
            /// true while the control is enabled.
            /// </summary>
            private System.Drawing.Color _HoverBorderColor = System.Drawing.Color.FromArgb(0, 255, 255);
            private System.Drawing.Color _HoverColorA = System.Drawing.Color.FromArgb(100, 225, 255);
            private System.Drawing.Color _HoverColorB = System.Drawing.Color.FromArgb(0, 105, 230);
            private System.Drawing.Color _HoverColorC = System.Drawing.Color.FromArgb(0, 0, 150);
            private System.Drawing.Color _HoverColorD = System.Drawing.Color.FromArgb(0, 255, 255);

            /// <summary>
            /// The clicked set is used while _State is Clicked, that is, between a mouse-down and
            /// the matching mouse-up.
            /// </summary>
            private System.Drawing.Color _ClickedBorderColor = System.Drawing.Color.DarkBlue;
            private System.Drawing.Color _ClickedColorA = System.Drawing.Color.FromArgb(5, 180, 195);
            private System.Drawing.Color _ClickedColorB = System.Drawing.Color.FromArgb(5, 95, 175);
            private System.Drawing.Color _ClickedColorC = System.Drawing.Color.FromArgb(5, 60, 80);
            private System.Drawing.Color _ClickedColorD = System.Drawing.Color.FromArgb(10, 155, 160);

            /// <summary>
            /// The disabled set is used whenever Enabled is false. It overrides both the highlight
            /// flag and the current state.
            /// </summary>
            private System.Drawing.Color _DisabledBorderColor = System.Drawing.Color.LightGray;
            private System.Drawing.Color _DisabledColorA = System.Drawing.Color.FromArgb(224, 224, 224);
            private System.Drawing.Color _DisabledColorB = System.Drawing.Color.FromArgb(153, 153, 153);
            private System.Drawing.Color _DisabledColorC = System.Drawing.Color.FromArgb(51, 51, 51);
            private System.Drawing.Color _DisabledColorD = System.Drawing.Color.FromArgb(149, 149, 149);

            /// <summary>
            /// Public and written directly by the mouse and focus overrides. Code outside this
            /// class that assigns it must also call Invalidate, or the button keeps its old look
            /// until the next paint.
            /// </summary>
            public _States _State = _States.Normal;
            /// <summary>
            /// While true on an enabled control, the hover look is shown no matter what _State
            /// holds.
            /// </summary>
            private bool _Highlighted = false;
            /// <summary>
            /// Corner radius in pixels. Zero, negative values and values at or above half the
            /// shorter side of the outline rectangle all give square corners, because each path
            /// builder falls back to a plain rectangle.
            /// </summary>
            private float _RectCornerRoundness = 0f;
            /// <summary>
            /// OnPaint never reads this flag; it matters only inside the Circle setter, which
            /// reshapes the control when it is set to true.
            /// </summary>
            private bool _Circle = false;
            /// <summary>
            /// Backing field for TextXU and the only string OnPaint draws. The inherited
            /// Control.Text is not painted by this class.
            /// </summary>
            private string _Text;
        #endregion
        /// <summary>
        /// Constructor of XUButton Process
        /// </summary>
        public XUColorButton()
        {
            // Runs first, so the font, fore color and back color set below overwrite its values.
            // Its LightGray back color never survives past the constructor.
            InitializeComponent();
            
            // The same font is used to measure and to draw the text. Because measuring happens on
            // every paint, a font change recenters the text without further code.
            this.Font = new Font("Tahoma", 8, FontStyle.Bold);
            // ForeColor paints both the text and every glyph, in all four color sets, including
            // the disabled one.
            this.ForeColor = Color.Navy;

            // ResizeRedraw repaints the whole control on resize, so glyphs and corner paths
            // rescale with it. AllPaintingInWmPaint with DoubleBuffer draws in one buffered pass,
            // without a separate background erase. Selectable lets the button take focus, which
            // OnGotFocus, OnLeave and OnMouseLeave depend on.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);

            // Windows Forms rejects a transparent BackColor unless SupportsTransparentBackColor is
            // set, so this line must stay after the SetStyle call. The parent then shows through
            // outside the rounded corners and around a circle.
            base.BackColor = System.Drawing.Color.Transparent;
        }

        #region PROPERTIES
        /// <summary>
        /// Type property
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Type")]
        public SpecialButtonTypes Type
        {
            // No range check. An integer outside the enum matches no case in OnPaint's switch or
            // its type tests, so only the body and outline are drawn. The glyph paths are rebuilt
            // from this value on the next paint.
            set
            {
                { _Type = value; Invalidate(); }
            }
            get
            {
                return _Type;
            }
        }
        /// <summary>
        /// Highlighted property
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Highlighted")]
        public bool Highlighted
        {
            set
            {
                // Unlike HighlightIt, this setter ignores Enabled. On a disabled control the flag
                // is stored, but the disabled look still wins in OnPaint.
                _Highlighted = value;
                Invalidate();
            }
            get
            {
                return _Highlighted;
            }
        }
        /// <summary>
        /// Smoothing Quality proprety which controlling the painting quality of the button control
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Smoothing Quality")]
        public SmoothingQualities SmoothingQuality
        {
            set
            {
                // OnPaint's switch has no default branch. An integer outside the enum leaves the
                // paint Graphics with whatever smoothing mode it already had.
                _SmoothingQuality = value;
                Invalidate();
            }
            get
            {
                return _SmoothingQuality;
            }
        }
        /// <summary>
        /// Rounded Corner property which changes roundness of button corners
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Rounded Corner")]
        public float RectCornerRoundness
        {
            set
            {
                // The value is not clamped here; the path builders decide. Example: a 144x64
                // control gives a 143x63 outline rectangle, whose limit is 63 / 2 = 31.5. A radius
                // of 31 rounds the corners, while 32 or more gives square ones.
                _RectCornerRoundness = value;
                Invalidate();
            }
            get
            {
                return _RectCornerRoundness;
            }
        }
        /// <summary>
        /// Circle property which changes the shape of button either cirected one or not circled one
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Circle")]
        public bool Circle
        {
            set
            {
                // Setting false only stores the flag and repaints. It keeps the squared size and
                // the large radius left by an earlier true.
                _Circle = value;
                // A circle squares the client area to its shorter side and rounds it fully.
                if (this._Circle)
                {
                    // The square side is the shorter of the two client dimensions, so the longer
                    // side is cut to match.
                    int num = base.ClientRectangle.Width;
                    int height = base.ClientRectangle.Height;
                    int num3 = (num > height) ? height : num;
                    // The squaring happens only while this setter runs. A later change of Size is
                    // not forced back to a square by anything in this class.
                    base.SetClientSizeCore(num3, num3);
                    // The radius is one pixel under half the side. Example: a 144x64 client
                    // becomes 64x64, so the radius is 64 / 2 - 1 = 31 and the outline rectangle is
                    // 63x63 with limit 31.5. Then 31 passes and the four quarter arcs almost form
                    // a circle; 32 would hit the limit and give square corners. Assigning through
                    // the property also triggers its Invalidate.
                    this.RectCornerRoundness = this._RectCornerRoundness = (num3 / 2) - 1;
                }
                Invalidate();
            }
            get
            {
                return _Circle;
            }
        }
            
        /// <summary>
        /// NormalBorderColor property which sets border color when button is normal state
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("The normal border color")]
        public Color NormalBorderColor
        {
            set
            {
                // While DefaultColor is true, the value is discarded without error and the getter
                // keeps returning the old color. Code that sets any color must first set
                // DefaultColor to false.
                if (DefaultColor == false)
                {
                    _NormalBorderColor = value;
                    Invalidate();
                }
            }
            get
            {
                return _NormalBorderColor;
            }
        }
        /// <summary>
        /// Normal HoverBorderColor property which sets border color when button is in mouse hoverred state
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("The hover border color")]
        public Color HoverBorderColor
        {
            set
            {
                // Stored only while DefaultColor is false. Drawn as the outline in the MouseOver
                // state and whenever the enabled button is highlighted.
                if (DefaultColor == false)
                {
                    _HoverBorderColor = value;
                    Invalidate();
                }
            }
            get
            {
                return _HoverBorderColor;
            }
        }
        /// <summary>
        /// ClickBorderColor property which sets border color when button is clicked regardless of whether mouse is within button or not
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("The clicked border color")]
        public Color ClickedBorderColor
        {
            set
            {
                // Stored only while DefaultColor is false. Drawn as the outline while _State is
                // Clicked.
                if (DefaultColor == false)
                {
                    _ClickedBorderColor = value;
                    Invalidate();
                }
            }
            get
            {
                return _ClickedBorderColor;
            }
        }
        /// <summary>
        /// DisabledBorderColor property which sets border color when button control is in inactive state
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("The disabled border color")]
        public Color DisabledBorderColor
        {
            set
            {
                // Stored only while DefaultColor is false. Drawn as the outline whenever Enabled
                // is false.
                if (DefaultColor == false)
                {
                    _DisabledBorderColor = value;
                    Invalidate();
                }
            }
            get
            {
                return _DisabledBorderColor;
            }
        }
                
        /// <summary>
        /// NormalColorA property which sets button's left top area's color when button state is normal
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Normal color A")]
        public Color NormalColorA
        {
            set
            {
                // Stored only while DefaultColor is false. OnPaint uses this as the color at the
                // very top edge, fading down to NormalColorB at the middle. The gradient is
                // vertical, so no left or right area gets its own color.
                if (DefaultColor == false)
                {
                    _NormalColorA = value;
                    Invalidate();
                }
            }
            get
            {
                return _NormalColorA;
            }
        }
        /// <summary>
        /// NormalColorB property which sets button's right top area's color when button state is normal
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Normal color B")]
        public Color NormalColorB
        {
            set
            {
                // Stored only while DefaultColor is false. This is the color the upper-half
                // gradient reaches at row Height / 2.
                if (DefaultColor == false)
                {
                    _NormalColorB = value;
                    Invalidate();
                }
            }
            get
            {
                return _NormalColorB;
            }
        }
        /// <summary>
        /// NormalColorC property which sets button's left bottom area's color when button state is normal
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Normal color C")]
        public Color NormalColorC
        {
            set
            {
                // Stored only while DefaultColor is false. This is the start color of the
                // lower-half gradient, which begins two rows above the middle.
                if (DefaultColor == false)
                {
                    _NormalColorC = value;
                    Invalidate();
                }
            }
            get
            {
                return _NormalColorC;
            }
        }
        /// <summary>
        /// NormalColorD property which sets button's right bottom area's color when button state is normal
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Normal color D")]
        public Color NormalColorD
        {
            set
            {
                // Stored only while DefaultColor is false. This is the color at the bottom edge.
                // It is also one of the four normal colors compared against Color.Transparent to
                // pick the solid-fill path in OnPaint.
                if (DefaultColor == false)
                {
                    _NormalColorD = value;
                    Invalidate();
                }
            }
            get
            {
                return _NormalColorD;
            }
        }
     
        /// <summary>
        /// HoverColorA property which sets button's left top area's color when button state is hoverred
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Hover color A")]
        public Color HoverColorA
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. This is the top-edge color of the
                    // hover upper gradient, shared by the highlighted and MouseOver looks.
                    _HoverColorA = value;
                    Invalidate();
                }
            }
            get
            {
                return _HoverColorA;
            }
        }
        /// <summary>
        /// HoverColorB property which sets button's right top area's color when button state is hoverred
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Hover color B")]
        public Color HoverColorB
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. The hover upper gradient ends in
                    // this color at the middle row.
                    _HoverColorB = value;
                    Invalidate();
                }
            }
            get
            {
                return _HoverColorB;
            }
        }
        /// <summary>
        /// HoverColorC property which sets button's left bottom area's color when button state is hoverred
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Hover color C")]
        public Color HoverColorC
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. The hover lower gradient starts in
                    // this color two rows above the middle.
                    _HoverColorC = value;
                    Invalidate();
                }
            }
            get
            {
                return _HoverColorC;
            }
        }
        /// <summary>
        /// HoverColorD property which sets button's right bottom area's color when button state is Hoverred
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Hover color D")]
        public Color HoverColorD
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. This is the bottom-edge color of
                    // the hover lower gradient.
                    _HoverColorD = value;
                    Invalidate();
                }
            }
            get
            {
                return _HoverColorD;
            }
        }

        /// <summary>
        /// ClickedColorA property which sets button's left top area's color when button is clicked regardless of mouse pointed position
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Clicked color A")]
        public Color ClickedColorA
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. This is the top-edge color of the
                    // pressed look's upper gradient.
                    _ClickedColorA = value;
                    Invalidate();
                }
            }
            get
            {
                return _ClickedColorA;
            }
        }
        /// <summary>
        /// ClickedColorB property which sets button's right bottom area's color when button is clicked regardless of mouse pointed position
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Clicked color B")]
        public Color ClickedColorB
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. OnPaint uses it as the middle-row
                    // end of the pressed upper gradient, not as a bottom color.
                    _ClickedColorB = value;
                    Invalidate();
                }
            }
            get
            {
                return _ClickedColorB;
            }
        }
        /// <summary>
        /// ClickedColorC property which sets button's left bottom area's color when button is clicked regardless of mouse pointed position
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Clicked color C")]
        public Color ClickedColorC
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. This is the start color of the
                    // pressed lower gradient, two rows above the middle.
                    _ClickedColorC = value;
                    Invalidate();
                }
            }
            get
            {
                return _ClickedColorC;
            }
        }
        /// <summary>
        /// ClickedColorD property which sets button's right bottom area's color when button is clicked regardless of mouse pointed position
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Clicked color D")]
        public Color ClickedColorD
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. This is the bottom-edge color of
                    // the pressed lower gradient.
                    _ClickedColorD = value;
                    Invalidate();
                }
            }
            get
            {
                return _ClickedColorD;
            }
        }

        /// <summary>
        /// DisabledColorA property which sets left top area's color when button's state is disabled state
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Disabled color A")]
        public Color DisabledColorA
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. This is the top-edge color of the
                    // disabled upper gradient.
                    _DisabledColorA = value;
                    Invalidate();
                }
            }
            get
            {
                return _DisabledColorA;
            }
        }
        /// <summary>
        /// DisabledColorB property which sets right top area's color when button's state is disabled state
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Disabled color B")]
        public Color DisabledColorB
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. The disabled upper gradient ends in
                    // this color at the middle row.
                    _DisabledColorB = value;
                    Invalidate();
                }
            }
            get
            {
                return _DisabledColorB;
            }
        }
        /// <summary>
        /// DisabledColorC property which sets left bottom area's color when button's state is disabled state
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Disabled color C")]
        public Color DisabledColorC
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. The disabled lower gradient starts
                    // in this color two rows above the middle.
                    _DisabledColorC = value;
                    Invalidate();
                }
            }
            get
            {
                return _DisabledColorC;
            }
        }
        /// <summary>
        /// DisabledColorD property which sets right bottom area's color when button's state is disabled state
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Disabled color D")]
        public Color DisabledColorD
        {
            set
            {
                if (DefaultColor == false)
                {
                    // Stored only while DefaultColor is false. This is the bottom-edge color of
                    // the disabled lower gradient.
                    _DisabledColorD = value;
                    Invalidate();
                }
            }
            get
            {
                return _DisabledColorD;
            }
        }

        /// <summary>
        /// DefaultColor property which decides sets button color as default color or not
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Use Default Color?")]
        public bool DefaultColor
        {
            // Setting this back to true does not restore the initial colors. It only locks the
            // color setters again, and OnPaint keeps using whatever the fields hold.
            set
            {
                { _DefaultColor = value; Invalidate(); }
            }
            get
            {
                return _DefaultColor;
            }
        }

        /// <summary>
        /// Text property which decides the text will be shown in the center of the button
        /// </summary>
        [Browsable(true), Category("ColorButton"), Description("Text of Button")]
        public string TextXU
        {
            // The value is stored whatever Type is, but OnPaint draws it only when Type is None.
            set
            {
                { _Text = value; Invalidate(); }
            }
            get
            {
                return _Text;
            }
        }
        
        #endregion

        #region PAINTING
        /// <summary>
        /// GetRoundCornerRect method
        /// </summary>
        /// 
        /// <param name="baseRect"></param>
        /// <param name="radius"></param>
        /// 
        /// <returns></returns>
        private GraphicsPath GetRoundCornerRect(Rectangle baseRect, float radius)
        {
            // The limit is half the shorter side, compared as a double, so an odd side gives a
            // fractional limit. Example: for 63x63 the limit is 31.5, so radius 31 rounds the
            // corners and 32 does not. A radius at or past the limit would make the corner arcs
            // meet or overlap, so a plain rectangle is returned instead.
            if (radius <= 0.0f || radius >= Math.Min(baseRect.Width, baseRect.Height) / 2D)
            {
                GraphicsPath noRoundPath = new GraphicsPath();
                noRoundPath.AddRectangle(baseRect);
                noRoundPath.CloseFigure();
                return noRoundPath;
            }
            // One diameter-sized square is moved from corner to corner; the quarter of its circle
            // at that corner becomes the rounded edge.
            float diameter = radius * 2;
            SizeF sizeF = new SizeF(diameter, diameter);
            RectangleF arc = new RectangleF(baseRect.Location, sizeF);
            GraphicsPath path = new GraphicsPath();
            // GDI+ measures angles clockwise from the positive x axis. A sweep from 180 to 270
            // therefore runs from the left side up to the top edge in the top-left corner. Each
            // later AddArc is joined to the previous one with a straight segment, which supplies
            // the straight edges.
            path.AddArc(arc, 180, 90);

            // Only X changes, so the square moves to the top-right corner; the 270 to 360 sweep
            // runs from the top edge down to the right side.
            arc.X = baseRect.Right - diameter;
            path.AddArc(arc, 270, 90);

            // X already sits at the right, so changing Y alone moves the square to the
            // bottom-right corner.
            arc.Y = baseRect.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // Moving X back to the left puts the square in the bottom-left corner; the 90 to 180
            // sweep ends on the left side.
            arc.X = baseRect.Left;
            path.AddArc(arc, 90, 90);
            // Closing adds the left edge from the last arc's end back up to the first arc's start.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// GetRoundCornerRectTop method
        /// </summary>
        /// 
        /// <param name="baseRect"></param>
        /// <param name="radius"></param>
        /// 
        /// <returns></returns>
        private GraphicsPath GetRoundCornerRectTop(Rectangle baseRect, float radius)
        {
            // The limit uses the full rectangle, not the half. Because the radius stays under half
            // the shorter side, it is also under half the height. So the top-left arc, which
            // starts at Y + radius, always begins above the midline at Y + Height / 2.
            if (radius <= 0.0f || radius >= Math.Min(baseRect.Width, baseRect.Height) / 2D)
            {
                GraphicsPath noRoundPath = new GraphicsPath();
                // Integer division gives the upper half the smaller share. Example: a height of 63
                // gives an upper rectangle 31 rows tall, and the extra row goes to the lower half.
                Rectangle topRectn = new Rectangle(baseRect.X,
                    baseRect.Y, baseRect.Width, baseRect.Height / 2);
                noRoundPath.AddRectangle(topRectn);
                noRoundPath.CloseFigure();
                return noRoundPath;
            }
            float diameter = radius * 2;
            SizeF sizeF = new SizeF(diameter, diameter);
            RectangleF arc = new RectangleF(baseRect.Location, sizeF);
            GraphicsPath path = new GraphicsPath();

            // The two midline points mark where the upper shape ends. The right point uses X +
            // Width, which equals Right.
            Point lineLeftDown = new Point(baseRect.X,
                baseRect.Y + baseRect.Height / 2);
            Point lineRightDown = new Point(baseRect.X + baseRect.Width,
                baseRect.Y + baseRect.Height / 2);
            // This line starts at X + diameter, while the arc ends at X + radius. The path joins
            // the arc's end to this start with a straight segment along the same top row, so the
            // top edge stays continuous.
            Point lineLeftTop = new Point((int)(baseRect.X + diameter),
                baseRect.Y);
            Point lineRightTop = new Point((int)(baseRect.Right - diameter),
                baseRect.Y);
            path.AddArc(arc, 180, 90);
            path.AddLine(lineLeftTop, lineRightTop);

            arc.X = baseRect.Right - diameter;
            path.AddArc(arc, 270, 90);
            // The join from the right arc's end at (Right, Y + radius) down to the midline forms
            // the right side. The line then runs leftward along the midline, and CloseFigure adds
            // the left side back up to the first arc.
            path.AddLine(lineRightDown, lineLeftDown);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// GetRoundCornerRectBottom method
        /// </summary>
        /// 
        /// <param name="baseRect"></param>
        /// <param name="radius"></param>
        /// 
        /// <returns></returns>
        private GraphicsPath GetRoundCornerRectBottom(Rectangle baseRect, float radius)
        {
            if (radius <= 0.0F || radius >= Math.Min(baseRect.Width, baseRect.Height) / 2F)
            {
                GraphicsPath noRoundPath = new GraphicsPath();
                // The bottom half takes the odd row, so an odd height leaves no unfilled line.
                Rectangle bottomRectn = new Rectangle(baseRect.X,
                    baseRect.Y + baseRect.Height / 2, baseRect.Width, baseRect.Height - baseRect.Height / 2);
                noRoundPath.AddRectangle(bottomRectn);
                noRoundPath.CloseFigure();
                return noRoundPath;
            }
            float diameter = radius * 2;
            SizeF sizeF = new SizeF(diameter, diameter);
            RectangleF arc = new RectangleF(baseRect.Location, sizeF);
            GraphicsPath path = new GraphicsPath();

            // The lower shape starts one row above the upper shape's midline, so the two fills
            // overlap by a row. Example: with Y = 0 and height 63, the upper shape ends at row 31
            // and this one starts at row 30.
            Point lineLeftDown = new Point(baseRect.X,
                baseRect.Y + baseRect.Height / 2 - 1);
            Point lineRightDown = new Point(baseRect.X + baseRect.Width,
                baseRect.Y + baseRect.Height / 2 - 1);

            // After this line, the path joins (Right, midline - 1) straight down to the start of
            // the bottom-right arc at (Right, Bottom - radius), forming the right side.
            path.AddLine(lineLeftDown, lineRightDown);

            arc.X = baseRect.Right - diameter;
            arc.Y = baseRect.Bottom - diameter;
            // Both coordinates move here because the square still sits at the top-left from its
            // construction.
            path.AddArc(arc, 0, 90);

            arc.X = baseRect.Left;
            // The 90 to 180 sweep ends on the left side at Bottom - radius. CloseFigure then runs
            // from there straight up to the line's left end.
            path.AddArc(arc, 90, 90);
            path.CloseFigure();
            return path;
        }
        #endregion
        /// <summary>
        /// OnPain process
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            LinearGradientBrush linGrBrush;
            SolidBrush solidBrush;

            // Glyph sizes and positions come from the client rectangle; the text position further
            // down comes from base.Size instead.
            int Widdi = base.ClientRectangle.Width;
            int Heighti = base.ClientRectangle.Height;
            int MinWindow = (Widdi > Heighti) ? Heighti : Widdi;
            // This sets the pen width for the Focus glyph. Example: a shorter side of 64 gives 64
            // / 28 = 2 pixels. Any shorter side under 28 gives 0, which the next line raises to 1.
            int BackSlashThickness = MinWindow / 28;
            if (BackSlashThickness < 1) BackSlashThickness = 1;

            // Each enum member maps to the SmoothingMode of the same meaning; None maps to
            // Default.
            switch (_SmoothingQuality)
            {
                case SmoothingQualities.None:
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    break;
                case SmoothingQualities.HighSpeed:
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    break;
                case SmoothingQualities.AntiAlias:
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    break;
                case SmoothingQualities.HighQuality:
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    break;
            }

            // Both paths are rebuilt on every paint, so a change of Type or size only needs
            // Invalidate. The previous paint's paths are released first.
            if (innerPath0 != null) { innerPath0.Dispose(); innerPath1.Dispose(); }
            // Fresh, empty paths. Any glyph type that leaves innerPath1 empty just fills or draws
            // nothing with it.
            innerPath0 = new System.Drawing.Drawing2D.GraphicsPath();
            innerPath1 = new System.Drawing.Drawing2D.GraphicsPath();
            // All glyphs are centered on (Widdi / 2, Heighti / 2). R sizes each glyph from the
            // shorter side, using integer division throughout. Most glyphs are lifted by Heighti /
            // 30 pixels. Each AddLine continues the open figure, and filling closes it implicitly.
            switch (_Type)
            {
                case SpecialButtonTypes.Go:
                    // Example for a 144x64 client: MinWindow = 64, so R = 64 / 7 * 3 = 27, R / 2 =
                    // 13, Widdi / 20 = 7 and Heighti / 30 = 2. The points are (66, 17), (92, 30)
                    // and (66, 43), which form a right-pointing triangle shifted 7 pixels right of
                    // center.
                    int R = MinWindow / 7 * 3;
                    innerPath0.AddLine(Widdi / 2 - R / 2 + (Widdi / 20), Heighti / 2 - R / 2 - (Heighti / 30),
                        Widdi / 2 + R / 2 + (Widdi / 20), Heighti / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 + R / 2 + (Widdi / 20), Heighti / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2 + (Widdi / 20), Heighti / 2 + R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 - R / 2 + (Widdi / 20), Heighti / 2 + R / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2 + (Widdi / 20), Heighti / 2 - R / 2 - (Heighti / 30));
                    break;
                case SpecialButtonTypes.Stop:
                    // A square of side 2 * (R / 2). Example for 144x64: R = 21, so the corners are
                    // (62, 20) and (82, 40), a side of 20 lifted 2 pixels.
                    R = MinWindow / 3;
                    innerPath0.AddLine(Widdi / 2 - R / 2, Heighti / 2 - R / 2 - (Heighti / 30),
                        Widdi / 2 + R / 2, Heighti / 2 - R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 + R / 2, Heighti / 2 - R / 2 - (Heighti / 30),
                        Widdi / 2 + R / 2, Heighti / 2 + R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 + R / 2, Heighti / 2 + R / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2, Heighti / 2 + R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 - R / 2, Heighti / 2 + R / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2, Heighti / 2 - R / 2 - (Heighti / 30));
                    break;
                case SpecialButtonTypes.Pause:
                    // Two bars, each R / 3 wide, at the left and right edges of the same square as
                    // Stop. innerPath0 holds the left bar and innerPath1 the right. Example: R =
                    // 21 gives bars 7 pixels wide with a 6-pixel gap between them.
                    R = MinWindow / 3;
                    innerPath0.AddLine(Widdi / 2 - R / 2, Heighti / 2 - R / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2 + (R / 3), Heighti / 2 - R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 - R / 2 + (R / 3), Heighti / 2 - R / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2 + (R / 3), Heighti / 2 + R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 - R / 2 + (R / 3), Heighti / 2 + R / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2, Heighti / 2 + R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 - R / 2, Heighti / 2 + R / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2, Heighti / 2 - R / 2 - (Heighti / 30));

                    // The right bar is the mirror of the left one, from Widdi / 2 + R / 2 - R / 3
                    // out to Widdi / 2 + R / 2.
                    innerPath1.AddLine(Widdi / 2 + R / 2 - (R / 3), Heighti / 2 - R / 2 - (Heighti / 30),
                        Widdi / 2 + R / 2, Heighti / 2 - R / 2 - (Heighti / 30));
                    innerPath1.AddLine(Widdi / 2 + R / 2, Heighti / 2 - R / 2 - (Heighti / 30),
                        Widdi / 2 + R / 2, Heighti / 2 + R / 2 - (Heighti / 30));
                    innerPath1.AddLine(Widdi / 2 + R / 2, Heighti / 2 + R / 2 - (Heighti / 30),
                        Widdi / 2 + R / 2 - (R / 3), Heighti / 2 + R / 2 - (Heighti / 30));
                    innerPath1.AddLine(Widdi / 2 + R / 2 - (R / 3), Heighti / 2 + R / 2 - (Heighti / 30),
                        Widdi / 2 + R / 2 - (R / 3), Heighti / 2 - R / 2 - (Heighti / 30));
                    break;
                case SpecialButtonTypes.Right:
                    // The same triangle as Go, but R = MinWindow / 5 * 2 makes it smaller.
                    // Example: 64 / 5 * 2 = 24, against Go's 27.
                    R = MinWindow / 5 * 2;
                    innerPath0.AddLine(Widdi / 2 - R / 2 + (Widdi / 20), Heighti / 2 - R / 2 - (Heighti / 30),
                        Widdi / 2 + R / 2 + (Widdi / 20), Heighti / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 + R / 2 + (Widdi / 20), Heighti / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2 + (Widdi / 20), Heighti / 2 + R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 - R / 2 + (Widdi / 20), Heighti / 2 + R / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2 + (Widdi / 20), Heighti / 2 - R / 2 - (Heighti / 30));
                    break;
                case SpecialButtonTypes.Left:
                    // The mirror of Right: the apex sits at the left middle point, and the
                    // triangle is shifted left by Widdi / 30 instead of right by Widdi / 20.
                    R = MinWindow / 5 * 2;
                    innerPath0.AddLine(Widdi / 2 - R / 2 - (Widdi / 30), Heighti / 2 - (Heighti / 30),
                        Widdi / 2 + R / 2 - (Widdi / 30), Heighti / 2 - R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 + R / 2 - (Widdi / 30), Heighti / 2 - R / 2 - (Heighti / 30),
                        Widdi / 2 + R / 2 - (Widdi / 30), Heighti / 2 + R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2 + R / 2 - (Widdi / 30), Heighti / 2 + R / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2 - (Widdi / 30), Heighti / 2 - (Heighti / 30));
                    break;
                case SpecialButtonTypes.Up:
                    // The apex is at the top. The base is lifted by Heighti / 15 and the apex only
                    // by Heighti / 30, so the triangle is a little shorter than R.
                    R = MinWindow / 5 * 2;
                    innerPath0.AddLine(Widdi / 2 - R / 2, Heighti / 2 + R / 2 - (Heighti / 15),
                        Widdi / 2, Heighti / 2 - R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2, Heighti / 2 - R / 2 - (Heighti / 30),
                        Widdi / 2 + R / 2, Heighti / 2 + R / 2 - (Heighti / 15));
                    innerPath0.AddLine(Widdi / 2 + R / 2, Heighti / 2 + R / 2 - (Heighti / 15),
                        Widdi / 2 - R / 2, Heighti / 2 + R / 2 - (Heighti / 15));
                    break;
                case SpecialButtonTypes.Down:
                    // The base runs along the top at Heighti / 2 - R / 2 with no lift. The apex at
                    // the bottom is lifted by Heighti / 30.
                    R = MinWindow / 5 * 2;
                    innerPath0.AddLine(Widdi / 2 - R / 2, Heighti / 2 - R / 2,
                        Widdi / 2 + R / 2, Heighti / 2 - R / 2);
                    innerPath0.AddLine(Widdi / 2 + R / 2, Heighti / 2 - R / 2,
                        Widdi / 2, Heighti / 2 + R / 2 - (Heighti / 30));
                    innerPath0.AddLine(Widdi / 2, Heighti / 2 + R / 2 - (Heighti / 30),
                        Widdi / 2 - R / 2, Heighti / 2 - R / 2);
                    break;
                case SpecialButtonTypes.Home:
                    // innerPath0 holds a triangular outline from the left base corner up to a top
                    // apex at the center. On its right slope it has a small raised rectangular
                    // step from Widdi / 2 + R / 6 to Widdi / 2 + R / 3. innerPath1 holds a
                    // rectangle below it.
                    R = MinWindow / 3;
                    innerPath0.AddLine(Widdi / 2 - R / 2, Heighti / 2 - R / 6,
                        Widdi / 2, Heighti / 2 - R / 2);
                    innerPath0.AddLine(Widdi / 2, Heighti / 2 - R / 2,
                        Widdi / 2 + R / 6, Heighti / 2 - R / 2 + (R / 9));
                    innerPath0.AddLine(Widdi / 2 + R / 6, Heighti / 2 - R / 2 + (R / 9),
                        Widdi / 2 + R / 6, Heighti / 2 - R / 2);
                    innerPath0.AddLine(Widdi / 2 + R / 6, Heighti / 2 - R / 2,
                        Widdi / 2 + R / 3, Heighti / 2 - R / 2);
                    innerPath0.AddLine(Widdi / 2 + R / 3, Heighti / 2 - R / 2,
                        Widdi / 2 + R / 3, Heighti / 2 - R / 2 + (R / 9 * 2));
                    innerPath0.AddLine(Widdi / 2 + R / 3, Heighti / 2 - R / 2 + (R / 9 * 2),
                        Widdi / 2 + R / 2, Heighti / 2 - R / 6);
                    innerPath0.AddLine(Widdi / 2 + R / 2, Heighti / 2 - R / 6,
                        Widdi / 2 - R / 2, Heighti / 2 - R / 6);

                    // This rectangle sits R / 16 below the triangle's base and is inset by R / 10
                    // on each side. Its bottom edge has a notch R / 3 tall. R / 8 * 4 and R / 8 *
                    // 6 are not exactly R / 2 and 3R / 4 after integer division. Example: R = 21
                    // gives 8 and 12, against 10 and 15.
                    innerPath1.AddLine(Widdi / 2 - R / 2 + (R / 10), Heighti / 2 - R / 6 + (R / 16),
                        Widdi / 2 + R / 2 - (R / 10), Heighti / 2 - R / 6 + (R / 16));
                    innerPath1.AddLine(Widdi / 2 + R / 2 - (R / 10), Heighti / 2 - R / 6 + (R / 16),
                        Widdi / 2 + R / 2 - (R / 10), Heighti / 2 + R / 2);
                    innerPath1.AddLine(Widdi / 2 + R / 2 - (R / 10), Heighti / 2 + R / 2,
                        Widdi / 2 + R / 2 - (R / 8 * 4), Heighti / 2 + R / 2);
                    innerPath1.AddLine(Widdi / 2 + R / 2 - (R / 8 * 4), Heighti / 2 + R / 2,
                        Widdi / 2 + R / 2 - (R / 8 * 4), Heighti / 2 + R / 2 - (R / 3));
                    innerPath1.AddLine(Widdi / 2 + R / 2 - (R / 8 * 4), Heighti / 2 + R / 2 - (R / 3),
                        Widdi / 2 + R / 2 - (R / 8 * 6), Heighti / 2 + R / 2 - (R / 3));
                    innerPath1.AddLine(Widdi / 2 + R / 2 - (R / 8 * 6), Heighti / 2 + R / 2 - (R / 3),
                        Widdi / 2 + R / 2 - (R / 8 * 6), Heighti / 2 + R / 2);
                    innerPath1.AddLine(Widdi / 2 + R / 2 - (R / 8 * 6), Heighti / 2 + R / 2,
                        Widdi / 2 - R / 2 + (R / 10), Heighti / 2 + R / 2);
                    break;
                case SpecialButtonTypes.Focus:
                    R = MinWindow / 3;
                    // The ellipse shrinks by a ninth of the client width and height, so its
                    // proportions follow the control's shape. Example for 144x64: R = 21, so the
                    // ellipse sits at x = 72 - 10 + 8 = 70 with width 21 - 16 = 5, and at y = 32 -
                    // 10 + 3 = 25 with height 21 - 7 = 14.
                    innerPath0.AddEllipse(Widdi / 2 - R / 2 + Widdi / 18, Heighti / 2 - R / 2 + Heighti / 18,
                        R - Widdi / 9, R - Heighti / 9);
                    // The vertical stroke goes in innerPath0 and the horizontal one in innerPath1.
                    // Both are stroked, not filled, with a pen BackSlashThickness wide.
                    innerPath0.AddLine(Widdi / 2, Heighti / 2 - R / 2, Widdi / 2, Heighti / 2 + R / 2);
                    innerPath1.AddLine(Widdi / 2 - R / 2, Heighti / 2, Widdi / 2 + R / 2, Heighti / 2);
                    // A small second ellipse, R / 5 across, centered on the crossing point.
                    innerPath0.AddEllipse(Widdi / 2 - R / 10, Heighti / 2 - R / 10, R / 5, R / 5);
                    break;
                case SpecialButtonTypes.None:
                    break;
            }
            // The text is measured on every paint, so a change of text or font recenters it at
            // once.
            SizeF SFizei = e.Graphics.MeasureString(_Text, this.Font);
            // L and Y are the top-left corner that centers the measured text on the control.
            // Example: for a 144x64 control and text measuring 40x13, L = 72 - 20 = 52 and Y = 32
            // - 6 = 26.
            int L = base.Size.Width / 2 - (int)(SFizei.Width / 2);
            int Y = base.Size.Height / 2 - (int)(SFizei.Height / 2);

            // The rectangle is one pixel smaller in each direction so the one-pixel outline lands
            // on the last column and row, not just outside the client area.
            Rectangle tmpRct = new Rectangle(base.ClientRectangle.X, base.ClientRectangle.Y,
            base.ClientRectangle.Width - 1, base.ClientRectangle.Height - 1);
            // All three outline paths are created from the same rectangle and radius, so the
            // halves line up with the border. They are disposed either at the early return or at
            // the end of this method.
            GraphicsPath mRoundCornerPath = this.GetRoundCornerRect(tmpRct, this.RectCornerRoundness);
            GraphicsPath mRoundCornerPathTop = this.GetRoundCornerRectTop(tmpRct, this.RectCornerRoundness);
            GraphicsPath mRoundCornerPathBottom = this.GetRoundCornerRectBottom(tmpRct, this.RectCornerRoundness);

            int lenWidth = this.ClientRectangle.Width;
            // A zero-width control, or one under 2 pixels high where the top gradient would have
            // no length, paints nothing. The paths above are built before this check and released
            // here.
            if (lenWidth == 0 || this.Height < 2)
            {
                mRoundCornerPath.Dispose(); mRoundCornerPathTop.Dispose(); mRoundCornerPathBottom.Dispose();
                return;
            }

            #region Changed coloring 
            // Precedence runs from disabled, to highlighted, to the _State value.
            if (this.Enabled)
            {
                if (this.Highlighted)
                {
                    // The upper brush spans rows 0 to Height / 2. The lower brush starts at Height
                    // / 2 - 2, which covers the row where the lower shape overlaps the upper one.
                    // Example with height 64: the upper brush spans rows 0 to 32, the lower brush
                    // 30 to 64, and the lower shape starts at row 31.
                    linGrBrush = new LinearGradientBrush(new Point(0, 0),
                    new Point(0, this.Height / 2), _HoverColorA, _HoverColorB);
                    e.Graphics.FillPath(linGrBrush, mRoundCornerPathTop);
                    linGrBrush.Dispose();

                    linGrBrush = new LinearGradientBrush(new Point(0, this.Height / 2 - 2),
                    new Point(0, this.Height), _HoverColorC, _HoverColorD);
                    e.Graphics.FillPath(linGrBrush, mRoundCornerPathBottom);
                    linGrBrush.Dispose();

                    // The outline is drawn after both fills so it stays on top of the gradient
                    // edges.
                    using (Pen pen = new Pen(_HoverBorderColor, 1f)) { e.Graphics.DrawPath(pen, mRoundCornerPath); }

                    // Text and glyph are exclusive: only None draws text, and every glyph type
                    // draws no text even when TextXU is set.
                    if (this._Type == SpecialButtonTypes.None)
                    {
                        using (SolidBrush textBrush = new SolidBrush(base.ForeColor)) { e.Graphics.DrawString(_Text, Font, textBrush, L, Y); }
                    }
                    else if (_Type == SpecialButtonTypes.Go || _Type == SpecialButtonTypes.Stop ||
                            _Type == SpecialButtonTypes.Right || _Type == SpecialButtonTypes.Left ||
                            _Type == SpecialButtonTypes.Down || _Type == SpecialButtonTypes.Up)
                    {
                        // These six types use a single closed path and are filled solid in
                        // ForeColor.
                        solidBrush = new SolidBrush(this.ForeColor);
                        e.Graphics.FillPath(solidBrush, innerPath0);
                        solidBrush.Dispose();
                    }
                    else if (_Type == SpecialButtonTypes.Pause || _Type == SpecialButtonTypes.Home)
                    {
                        // Pause and Home fill both paths with the same brush.
                        solidBrush = new SolidBrush(this.ForeColor);
                        e.Graphics.FillPath(solidBrush, innerPath0);
                        e.Graphics.FillPath(solidBrush, innerPath1);
                        solidBrush.Dispose();
                    }
                    else if (_Type == SpecialButtonTypes.Focus)
                    {
                        // Focus is the only type drawn as outlines, and its stroke width scales
                        // with the control's shorter side.
                        using (Pen pen = new Pen(this.ForeColor, BackSlashThickness)) { e.Graphics.DrawPath(pen, innerPath0); }
                        using (Pen pen = new Pen(this.ForeColor, BackSlashThickness)) { e.Graphics.DrawPath(pen, innerPath1); }
                    }
                }
                else
                {
                    // The switch covers all three _States members. A value outside them would
                    // paint nothing but the background.
                    switch (_State)
                    {
                        #region Widget color changing normal state paint
                        case _States.Normal:
                            // The solid fill is taken only when all four normal colors equal
                            // Color.Transparent; Color's == also compares the known-color
                            // identity, so a transparent color built with FromArgb does not match.
                            // Four equal opaque colors still go through the gradient branch.
                            if ((_NormalColorA == _NormalColorB) && (_NormalColorC == _NormalColorD) &&
                               (_NormalColorA == _NormalColorD) && (_NormalColorD == System.Drawing.Color.Transparent))
                            {
                                solidBrush = new SolidBrush(_NormalColorA);
                                e.Graphics.FillPath(solidBrush, mRoundCornerPathTop);
                                e.Graphics.FillPath(solidBrush, mRoundCornerPathBottom);
                                solidBrush.Dispose();
                            }
                            else
                            {
                                linGrBrush = new LinearGradientBrush(new Point(0, 0),
                                new Point(0, this.Height / 2), _NormalColorA, _NormalColorB);
                                e.Graphics.FillPath(linGrBrush, mRoundCornerPathTop);
                                linGrBrush.Dispose();

                                // Same layout as the highlighted branch, using the normal color
                                // set.
                                linGrBrush = new LinearGradientBrush(new Point(0, this.Height / 2 - 2),
                                new Point(0, this.Height), _NormalColorC, _NormalColorD);
                                e.Graphics.FillPath(linGrBrush, mRoundCornerPathBottom);
                                linGrBrush.Dispose();
                            }

                            // The normal outline and everything after it are drawn whichever fill
                            // branch ran above.
                            using (Pen pen = new Pen(_NormalBorderColor, 1f)) { e.Graphics.DrawPath(pen, mRoundCornerPath); }
                            if (this._Type == SpecialButtonTypes.None)
                            {
                                using (SolidBrush textBrush = new SolidBrush(base.ForeColor)) { e.Graphics.DrawString(_Text, Font, textBrush, L, Y); }
                            }
                            else if (_Type == SpecialButtonTypes.Go || _Type == SpecialButtonTypes.Stop ||
                                    _Type == SpecialButtonTypes.Right || _Type == SpecialButtonTypes.Left ||
                                    _Type == SpecialButtonTypes.Down || _Type == SpecialButtonTypes.Up)
                            {
                                solidBrush = new SolidBrush(this.ForeColor);
                                e.Graphics.FillPath(solidBrush, innerPath0);
                                solidBrush.Dispose();
                            }
                            else if (_Type == SpecialButtonTypes.Pause || _Type == SpecialButtonTypes.Home)
                            {
                                solidBrush = new SolidBrush(this.ForeColor);
                                e.Graphics.FillPath(solidBrush, innerPath0);
                                e.Graphics.FillPath(solidBrush, innerPath1);
                                solidBrush.Dispose();
                            }
                            else if (_Type == SpecialButtonTypes.Focus)
                            {
                                using (Pen pen = new Pen(this.ForeColor, BackSlashThickness)) { e.Graphics.DrawPath(pen, innerPath0); }
                                using (Pen pen = new Pen(this.ForeColor, BackSlashThickness)) { e.Graphics.DrawPath(pen, innerPath1); }
                            }
                            break;
                        #endregion
                        #region Mouse Over state paint
                        case _States.MouseOver:
                            // Draws exactly what the highlighted branch draws, so hover and
                            // highlight look the same.
                            linGrBrush = new LinearGradientBrush(new Point(0, 0),
                            new Point(0, this.Height / 2), _HoverColorA, _HoverColorB);
                            e.Graphics.FillPath(linGrBrush, mRoundCornerPathTop);
                            linGrBrush.Dispose();

                            linGrBrush = new LinearGradientBrush(new Point(0, this.Height / 2 - 2),
                            new Point(0, this.Height), _HoverColorC, _HoverColorD);
                            e.Graphics.FillPath(linGrBrush, mRoundCornerPathBottom);
                            linGrBrush.Dispose();

                            using (Pen pen = new Pen(_HoverBorderColor, 1f)) { e.Graphics.DrawPath(pen, mRoundCornerPath); }
                            if (this._Type == SpecialButtonTypes.None)
                            {
                                using (SolidBrush textBrush = new SolidBrush(base.ForeColor)) { e.Graphics.DrawString(_Text, Font, textBrush, L, Y); }
                            }
                            else if (_Type == SpecialButtonTypes.Go || _Type == SpecialButtonTypes.Stop ||
                                    _Type == SpecialButtonTypes.Right || _Type == SpecialButtonTypes.Left ||
                                    _Type == SpecialButtonTypes.Down || _Type == SpecialButtonTypes.Up)
                            {
                                solidBrush = new SolidBrush(this.ForeColor);
                                e.Graphics.FillPath(solidBrush, innerPath0);
                                solidBrush.Dispose();
                            }
                            else if (_Type == SpecialButtonTypes.Pause || _Type == SpecialButtonTypes.Home)
                            {
                                solidBrush = new SolidBrush(this.ForeColor);
                                e.Graphics.FillPath(solidBrush, innerPath0);
                                e.Graphics.FillPath(solidBrush, innerPath1);
                                solidBrush.Dispose();
                            }
                            else if (_Type == SpecialButtonTypes.Focus)
                            {
                                using (Pen pen = new Pen(this.ForeColor, BackSlashThickness)) { e.Graphics.DrawPath(pen, innerPath0); }
                                using (Pen pen = new Pen(this.ForeColor, BackSlashThickness)) { e.Graphics.DrawPath(pen, innerPath1); }
                            }
                            break;
                        #endregion
                        #region Click state paint
                        case _States.Clicked:
                            // The pressed look keeps the same halves and outline, using the
                            // clicked color set.
                            linGrBrush = new LinearGradientBrush(new Point(0, 0),
                            new Point(0, this.Height / 2), _ClickedColorA, _ClickedColorB);
                            e.Graphics.FillPath(linGrBrush, mRoundCornerPathTop);
                            linGrBrush.Dispose();

                            linGrBrush = new LinearGradientBrush(new Point(0, this.Height / 2 - 2),
                            new Point(0, this.Height), _ClickedColorC, _ClickedColorD);
                            e.Graphics.FillPath(linGrBrush, mRoundCornerPathBottom);
                            linGrBrush.Dispose();

                            using (Pen pen = new Pen(_ClickedBorderColor, 1f)) { e.Graphics.DrawPath(pen, mRoundCornerPath); }
                            if (this._Type == SpecialButtonTypes.None)
                            {
                                // Text moves one pixel right and down so the pressed face appears
                                // shifted.
                                using (SolidBrush textBrush = new SolidBrush(base.ForeColor)) { e.Graphics.DrawString(_Text, Font, textBrush, L + 1, Y + 1); }
                            }
                            else if (_Type == SpecialButtonTypes.Go || _Type == SpecialButtonTypes.Stop ||
                                    _Type == SpecialButtonTypes.Right || _Type == SpecialButtonTypes.Left ||
                                    _Type == SpecialButtonTypes.Down || _Type == SpecialButtonTypes.Up)
                            {
                                // Glyphs move only down by one pixel, not right as the text does.
                                // Transform changes innerPath0 in place. Both paths are rebuilt at
                                // the start of the next paint, so the shift never adds up across
                                // paints.
                                Matrix translateMatrix = new Matrix();
                                translateMatrix.Translate(0, 1);
                                innerPath0.Transform(translateMatrix);
                                solidBrush = new SolidBrush(this.ForeColor);
                                e.Graphics.FillPath(solidBrush, innerPath0);
                                solidBrush.Dispose();
                                translateMatrix.Dispose();
                            }
                            else if (_Type == SpecialButtonTypes.Pause || _Type == SpecialButtonTypes.Home)
                            {
                                // Both paths get the same one-pixel shift so the two parts of
                                // Pause or Home stay aligned.
                                Matrix translateMatrix = new Matrix();
                                translateMatrix.Translate(0, 1);
                                innerPath0.Transform(translateMatrix);
                                innerPath1.Transform(translateMatrix);
                                solidBrush = new SolidBrush(this.ForeColor);
                                e.Graphics.FillPath(solidBrush, innerPath0);
                                e.Graphics.FillPath(solidBrush, innerPath1);
                                solidBrush.Dispose();
                                translateMatrix.Dispose();
                            }
                            else if (_Type == SpecialButtonTypes.Focus)
                            {
                                // Focus strokes move down with the pressed look too, and keep the
                                // same pen width.
                                Matrix translateMatrix = new Matrix();
                                translateMatrix.Translate(0, 1);
                                innerPath0.Transform(translateMatrix);
                                innerPath1.Transform(translateMatrix);
                                using (Pen pen = new Pen(this.ForeColor, BackSlashThickness)) { e.Graphics.DrawPath(pen, innerPath0); }
                                using (Pen pen = new Pen(this.ForeColor, BackSlashThickness)) { e.Graphics.DrawPath(pen, innerPath1); }
                                translateMatrix.Dispose();
                            }
                            break;
                        #endregion
                    }
                }
            }
            else
            {
                // The disabled look keeps the full layout, including text and glyph in ForeColor.
                // Only the body and border colors change.
                linGrBrush = new LinearGradientBrush(new Point(0, 0),
                new Point(0, this.Height / 2), _DisabledColorA, _DisabledColorB);
                e.Graphics.FillPath(linGrBrush, mRoundCornerPathTop);
                linGrBrush.Dispose();

                linGrBrush = new LinearGradientBrush(new Point(0, this.Height / 2 - 2),
                new Point(0, this.Height), _DisabledColorC, _DisabledColorD);
                e.Graphics.FillPath(linGrBrush, mRoundCornerPathBottom);
                linGrBrush.Dispose();
                using (Pen border = new Pen(_DisabledBorderColor, 1f)) { e.Graphics.DrawPath(border, mRoundCornerPath); }

                if (this._Type == SpecialButtonTypes.None)
                {
                    using (SolidBrush textBrush = new SolidBrush(base.ForeColor)) { e.Graphics.DrawString(_Text, Font, textBrush, L, Y); }
                }
                else if (_Type == SpecialButtonTypes.Go || _Type == SpecialButtonTypes.Stop ||
                     _Type == SpecialButtonTypes.Right || _Type == SpecialButtonTypes.Left ||
                     _Type == SpecialButtonTypes.Down || _Type == SpecialButtonTypes.Up)
                {
                    solidBrush = new SolidBrush(this.ForeColor);
                    e.Graphics.FillPath(solidBrush, innerPath0);
                    solidBrush.Dispose();
                }
                else if (_Type == SpecialButtonTypes.Pause || _Type == SpecialButtonTypes.Home)
                {
                    solidBrush = new SolidBrush(this.ForeColor);
                    e.Graphics.FillPath(solidBrush, innerPath0);
                    e.Graphics.FillPath(solidBrush, innerPath1);
                    solidBrush.Dispose();
                }
                else if (_Type == SpecialButtonTypes.Focus)
                {
                    using (Pen pen = new Pen(this.ForeColor, BackSlashThickness)) { e.Graphics.DrawPath(pen, innerPath0); }
                    using (Pen pen = new Pen(this.ForeColor, BackSlashThickness)) { e.Graphics.DrawPath(pen, innerPath1); }
                }
            }
            // The outline paths are released here, while the glyph paths are kept until the next
            // paint or Dispose.
            mRoundCornerPath.Dispose(); mRoundCornerPathTop.Dispose(); mRoundCornerPathBottom.Dispose();
            #endregion
        }
        /// <summary>
        /// Highlightit
        /// </summary>
        /// <param name="On"></param>
        public void HighlightIt(bool On)
        {
            // Turning the highlight on is ignored while disabled. Turning it off requires the
            // control to be enabled and currently highlighted. So a highlight left on before
            // disabling stays set and shows again after re-enabling.
            if (On)
            {
                if (this.Enabled)
                {
                    _Highlighted = true;
                    this.Invalidate();
                }
            }
            else
            {
                if (this.Enabled && _Highlighted)
                {
                    _Highlighted = false;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// ONMouseleave
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // A focused button keeps its hover or pressed look after the pointer leaves. OnLeave
            // resets it later, when focus moves away. The base call sits inside the Enabled check,
            // so MouseLeave handlers are not raised while disabled.
            if (this.Enabled)
            {
                if (!this.Focused)
                {
                    this._State = _States.Normal;
                    Invalidate();
                }
                base.OnMouseLeave(e);
            }
        }
        /// <summary>
        /// ONmouseEnter
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            if (this.Enabled)
            {
                // Entering switches to the hover look. Base MouseEnter handlers are raised only
                // while enabled.
                this._State = _States.MouseOver;
                Invalidate();
                base.OnMouseEnter(e);
            }
        }
        /// <summary>
        /// OnMouseUP process
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.Enabled)
            {
                // Releasing the press always returns to MouseOver, wherever the pointer is at that
                // moment. The base call is outside the Enabled check, so MouseUp is raised even
                // when disabled.
                if (this._State == _States.Clicked)
                {
                    this._State = _States.MouseOver;
                    Invalidate();
                }
            }
            base.OnMouseUp(e);
        }
        /// <summary>
        /// ON mouse hover
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseHover(EventArgs e)
        {
            if (this.Enabled)
            {
                // Repeats what OnMouseEnter does when the pointer rests on the control.
                this._State = _States.MouseOver;
                Invalidate();
                base.OnMouseHover(e);
            }
        }
        /// <summary>
        /// ON Mouse Down
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Enabled)
            {
                // Any mouse button enters the pressed state; the pressed button is not checked.
                // Base MouseDown handlers are raised only while enabled.
                this._State = _States.Clicked;
                Invalidate();
                base.OnMouseDown(e);
            }
        }
        /// <summary>
        /// OnLeaving event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            if (this.Enabled)
            {
                // Only the hover look is reset when focus leaves. A Clicked state stays until a
                // mouse-up arrives.
                if (this._State == _States.MouseOver)
                {
                    this._State = _States.Normal;
                    Invalidate();
                }
            }
            base.OnLeave(e);
        }
        /// <summary>
        /// OnGot Focus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            // There is no Enabled check here, unlike the mouse handlers. Gaining focus shows the
            // hover look, which OnMouseLeave then keeps while focus remains.
            this._State = _States.MouseOver;
            Invalidate();
            base.OnGotFocus(e);
        }
        /// <summary>
        /// States 
        /// </summary>
        public enum _States
        {
            /// <summary>
            /// Normal
            /// </summary>
            Normal,
            /// <summary>
            /// Mouse Over
            /// </summary>
            MouseOver,
            /// <summary>
            /// Clicked
            /// </summary>
            Clicked
        }
        /// <summary>
        /// ON Click
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            if (this.Enabled)
            {
                // Click handlers are raised only while the control is enabled.
                base.OnClick(e);
            }
        }

        /// <summary>
        /// Type of Button Select
        /// </summary>
        public enum SpecialButtonTypes
        {
            /// <summary>
            ///  None
            /// </summary>
            None,
            /// <summary>
            /// Go
            /// </summary>
            Go,
            /// <summary>
            /// Stop
            /// </summary>
            Stop,
            /// <summary>
            /// Pause
            /// </summary>
            Pause,
            /// <summary>
            /// Up
            /// </summary>
            Up,
            /// <summary>
            /// Down
            /// </summary>
            Down,
            /// <summary>
            /// Left
            /// </summary>
            Left,
            /// <summary>
            /// Right
            /// </summary>
            Right,
            /// <summary>
            /// Home
            /// </summary>
            Home,
            /// <summary>
            /// Focus
            /// </summary>
            Focus
        }

        #region Designer code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Releases the last glyph paths built by OnPaint. Testing innerPath0 alone is enough
            // because both paths are always created together.
            if (disposing && innerPath0 != null) { innerPath0.Dispose(); innerPath1.Dispose(); }
            // The base class disposal runs last, after the paths this class owns are released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // XUButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Name = "XUColorButton";
            this.Size = new System.Drawing.Size(144, 64);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
