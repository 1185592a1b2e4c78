/*
 * Paints the panel's background as two vertical gradients, color A to B over the top half and C to
 * D over the bottom half, using a selectable smoothing mode. Each property setter stores its value
 * and calls Invalidate, so OnPaint redraws with the new state. The four color setters only take
 * effect while DefaultColor is false, so DefaultColor must be cleared before colors are assigned.
 * Setting DefaultColor back to true does not restore the initial colors. OnPaint fills both
 * gradients before calling base.OnPaint, so Paint handlers draw on top of them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace XGWinFormControlLib {
    public class XGColorPanel : Panel {
        
        /// <summary>
        /// Method for smoothing quality
        /// </summary>
        public enum SmoothingQualities {
            /// <summary>
            /// None maps to SmoothingMode.Default in OnPaint, not to SmoothingMode.None.
            /// </summary>
            None = 0,
            HighSpeed = 1,
            AntiAlias = 2,
            HighQuality = 3
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {

            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // XGColorPanel
            // 
            this.Name = "XGColorPanel";
            this.Size = new System.Drawing.Size(452, 75);
            this.ResumeLayout(false);

        }
         [Category("ColorButton"), Description("Smoothing Quality")]
        public SmoothingQualities SmoothingQuality {
            get {
                return _SmoothingQuality;
            }
            set {
                _SmoothingQuality = value;
                this.Invalidate();
            }
        }
         /// <summary>
         /// While this is true, the four color setters ignore assignments, but the getters still
         /// report the stored colors.
         /// </summary>
         [Category("ColorButton"), Description("Use Default Color?")]
        public bool DefaultColor {
            get {
                return _DefaultColor;
            }
            set {
                _DefaultColor = value;
                this.Invalidate();
            }
        }
		 [Description("Normal color A"), Category("ColorButton")]
        public Color NormalColorA {
            get {
                return _NormalColorA;
            }
            set {
               // If DefaultColor is still true, the value is dropped without error and no repaint
               // is requested; the same rule holds for colors B, C and D.
               if (!_DefaultColor) {
                    _NormalColorA = value;
                    this.Invalidate();
                }
            }
        }

        [Category("ColorButton"), Description("Normal color B")]
        public Color NormalColorB {
            get {
                return _NormalColorB;
            }
            set {
                if (!_DefaultColor)
                {
                    _NormalColorB = value;
                    this.Invalidate();
                }
            }
        }

        [Category("ColorButton"), Description("Normal color C")]
        public Color NormalColorC {
            get {
                return _NormalColorC;
            }
            set {
               if (!_DefaultColor)
                {
                    _NormalColorC = value;
                    this.Invalidate();
                }
            }
        }

        [Category("ColorButton"), Description("Normal color D")]
        public Color NormalColorD {
            get {
                return _NormalColorD;
            }
            set {
               if (!_DefaultColor)
                {
                    _NormalColorD = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// These starting colors are painted until DefaultColor is set to false and new colors are
        /// assigned.
        /// </summary>
        private SmoothingQualities _SmoothingQuality = SmoothingQualities.HighQuality;
        private Color _NormalColorA = Color.FromArgb(100, 225, 255);
        private Color _NormalColorB = Color.FromArgb(0, 105, 230);
        private Color _NormalColorC = Color.FromArgb(0, 0, 150);
        private Color _NormalColorD = Color.FromArgb(20, 135, 255);
        private bool _DefaultColor = true;
        public XGColorPanel() {
            // The designer method gives the panel an initial size of 452 by 75.
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e) {
            // Maps the public enum onto GDI+ smoothing modes; a value outside the four named
            // members leaves the Graphics' current mode unchanged.
            switch (_SmoothingQuality) {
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

            int clientWidth = ClientRectangle.Width;
            // A zero-width client area, or one under 2 pixels high where the top gradient would
            // have no length, has nothing to paint.
            if (clientWidth == 0 || Height < 2) { return; }
            // Each band extends 2 pixels past both sides so no edge column is left unpainted; a
            // width of 100 spans x = -2 to 102. The bottom band takes the odd row.
            Rectangle Inner1 = new Rectangle(-2, 0, clientWidth + 4, Height / 2);
            Rectangle Inner2 = new Rectangle(-2, Height / 2, clientWidth + 4, Height - Height / 2);
            
          
                // The brush runs from y 0 to Height / 2, so with Height 75 the top band, rows 0 to
                // 36, goes from A at the top to nearly B at its last row.
                LinearGradientBrush innerBrush1 = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height / 2), 
                    _NormalColorA, _NormalColorB);
                e.Graphics.FillRectangle(innerBrush1, Inner1);
                // Both brushes are created on every paint and disposed right after their fill, so
                // GDI+ brush resources do not build up across repaints.
                innerBrush1.Dispose();
                
                // The gradient starts one row above the band; with Height 75 it runs from y 36 to
                // 75 while the band covers rows 37 to 74, so the band's first row is already
                // slightly past color C.
                LinearGradientBrush innerBrush2 = new LinearGradientBrush(new Point(0, this.Height / 2 - 1), new Point(0, this.Height), 
                    _NormalColorC, _NormalColorD);
                e.Graphics.FillRectangle(innerBrush2, Inner2);
                innerBrush2.Dispose();
                // Paint handlers draw over the gradients.
                base.OnPaint(e);
        }
    }
}
