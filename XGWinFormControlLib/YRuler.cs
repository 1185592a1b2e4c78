/*
 * Draws a vertical ruler. Marks sit down the control at i * YScale, and each one runs leftward
 * from the right edge. The Paint handler stores the surface DPI in the static VRes and HRes, which
 * every YRuler shares. DrawRuler rebuilds its cached bitmap only when none exists, the size has
 * changed or changeScale or forceRefresh has set ScaleChanged. isUnitInch chooses inch ticks down
 * to sixteenths, or centimetre ticks whose spacing depends on the YScale band.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XGWinFormControlLib
{
    /// <summary>  
    /// YRuler  UserControl MFC  
    ///     YRuler   1000  
    /// YRuler(double vRes,double hRes)  
    /// </summary>  
    public class YRuler : UserControl
    {
        /// <summary>
        /// Multiplier from device units to drawn pixels; 1 by default and changed through
        /// changeScale.
        /// </summary>
        private double YScale;// YRuler   
       
        /// <summary>  
        /// YRuler        
        /// </summary>  
        public static double VRes;
        /// <summary>
        /// Static, so constructors and each paint overwrite the DPI for every YRuler at once.
        /// </summary>
        public static double HRes;
       
        /// <summary>  
        /// YRuler       
        /// </summary>  
        private Bitmap _bitmap;

        /// <summary>  
        /// YRuler          
        /// bitmap       
        /// </summary>  
        private bool ScaleChanged;// YRuler  

        /// <summary>  
        /// YRuler 单位设置：1 为英寸，否则为厘米  
        /// </summary>  
        public int isUnitInch;

        private System.ComponentModel.IContainer components;
        
        /// <summary>  
        /// YRuler      
        /// </summary>  
        /// <param name="vRes"></param>  
        /// <param name="hRes"></param>  
        public YRuler(double vRes, double hRes)
        {
            // The constructor's DPI values last only until the first Paint replaces them; the
            // parameterless form passes 1000 for both.
            InitializeComponent();
            
            YScale = 1;
            VRes = vRes;
            HRes = hRes;
            ScaleChanged = false;
            isUnitInch = 1;
        }

        /// <summary>  
        ///   1000  
        /// </summary>  
        public YRuler()
            : this(1000, 1000)
        { 
        }
        
        /// <summary>  
        /// YRuler        
        /// </summary>  
        /// <param name="inS"></param>  
        public void changeScale(double inS)
        {
            // Exact comparison: an unchanged scale neither rebuilds nor repaints.
            if (YScale != inS)
            {
                YScale = inS;
                ScaleChanged = true;
                this.Refresh();//  Paint  
            }
        }

        public void forceRefresh()
        {
            // Rebuilds the cached bitmap even when the scale is unchanged. A change of isUnitInch
            // or BackColor does not set ScaleChanged, so the old bitmap is reused until this is
            // called.
            ScaleChanged = true;
            this.Refresh();//  Paint                
        }

        /// <summary>  
        /// YRuler  paint   
        /// </summary>  
        private void YRuler_Paint(object sender, PaintEventArgs e)
        {
            // DPI is stored before DrawRuler reads VRes, so spacing follows the surface being
            // painted.
            Graphics g = e.Graphics;
            XGWinFormControlLib.YRuler.VRes = g.DpiY;
            XGWinFormControlLib.YRuler.HRes = g.DpiX;
            DrawRuler(g);
        }

        /// <summary>  
        /// YRuler          
        /// </summary>  
        /// <param name="gz"></param>  
        private void DrawRuler(Graphics gz)
        {
            // Draws into a cached bitmap only when there is none yet, a change was flagged or the
            // size changed; otherwise the earlier bitmap is copied as is.
            if (_bitmap == null || ScaleChanged == true || _bitmap.Size != this.Size)
            {
                // The previous bitmap is disposed before a new one is made at the current size; a
                // zero width or height makes the Bitmap constructor throw.
                if (_bitmap != null) { _bitmap.Dispose(); }
                _bitmap = new Bitmap(this.Width, this.Height);
                Color mainColor = this.BackColor;
                Graphics g = Graphics.FromImage(_bitmap);
                g.DrawRectangle(Pens.Black, this.ClientRectangle);
                
                SolidBrush br=new SolidBrush(this.BackColor);
                g.FillRectangle(br, 0, 0, this.Width, this.Height);
                br.Dispose();

                // Counts labels in this rebuild from 1: the first label reads 1, or 10 in the
                // small-scale cm band.
                int displayMark = 1;
                double resolution = YRuler.VRes;  //DPI                    

                Pen myPen2 = new Pen(ControlPaint.Dark(mainColor));

                SolidBrush labelBrush = new SolidBrush(ControlPaint.Dark(mainColor));
                // One font and format serve every label of this rebuild.
                Font labelFont = new Font(FontFamily.GenericSerif, 8, FontStyle.Bold);
                StringFormat labelFormat = new StringFormat();

                // Only the value 1 selects inches; any other value draws centimetres.
                if (isUnitInch == 1)
                {
                    // Eighth steps are exact in binary, so the == tests hit whole multiples of
                    // resolution. The bound here scales with Width: at 96 DPI and the default
                    // width 150 it is 96 * 150 + 10 = 14410.
                    for (double i = 1; i < resolution * this.Width + 10; i = i + 0.125)
                    {
                        if (i % resolution == 0)
                        {
                            // A tick runs from x = Width - Width / d to the right edge, with d = 1
                            // for the full-width inch line and 3, 4, 6 or 8 for finer ticks. At
                            // width 150 a half-inch tick spans x = 100 to 150.
                            g.DrawLine(myPen2, this.Width - this.Width / 1, (float)(i * YScale), this.Width, (float)(i * YScale));
                            // The label's left edge is Width / 2 - 12, clamped at 0 (63 at width
                            // 150), and its top is 12 px above its line.
                            g.DrawString(displayMark.ToString(), labelFont, labelBrush, (this.Width / 2 - 12) > 0 ? (this.Width / 2 - 12) : 0, (float)(i * YScale - 12), labelFormat);
                            displayMark++;
                        }
                        else if (((i * 2) % resolution) == 0)
                        {
                            g.DrawLine(myPen2, this.Width - this.Width / 3, (float)(i * YScale), this.Width, (float)(i * YScale));
                        }
                        else if (((i * 4) % resolution) == 0)
                        {
                            g.DrawLine(myPen2, this.Width - this.Width / 4, (float)(i * YScale), this.Width, (float)(i * YScale));
                        }
                        else if (((i * 8) % resolution) == 0 && YScale >= 0.25)
                        {
                            // Eighth-inch ticks need YScale ≥ 0.25 and the sixteenth ticks below
                            // need ≥ 0.5, so at small scales the finer ticks are left out.
                            g.DrawLine(myPen2, this.Width - this.Width / 6, (float)(i * YScale), this.Width, (float)(i * YScale));
                        }
                        else if (((i * 16) % resolution) == 0 && YScale >= 0.5)
                        {
                            g.DrawLine(myPen2, this.Width - this.Width / 8, (float)(i * YScale), this.Width, (float)(i * YScale));
                        }
                    }
                }
                else // cm   
                {
                    // i steps by 0.1f widened to double, so marks match by i % spacing <= 0.1; the
                    // step is slightly over 0.1, so at most one i falls in each window.
                    for (double i = 1; i < resolution * this.Width + 10; i = i + 0.1f)
                    {
                        // Bands by scale. Below 0.6, labels 10, 20, ... mark every 10 cm
                        // (resolution / 0.254) with a tick each cm. From 0.6 to 1 there is a label
                        // each cm and a tick each half cm. Between 1 and 1.5 the ticks fall every
                        // 2 mm (12.7), and from 1.5 every mm (25.4). At 96 DPI one cm is 96 /
                        // 2.54 ≈ 37.8 px.
                        if (YScale < 0.6)
                        {
                            if (i % (resolution / 0.254) <= 0.1)
                            {
                                g.DrawLine(myPen2, this.Width - this.Width / 1, (float)(i * YScale), this.Width, (float)(i * YScale));
                                // Labels show displayMark * 10, one for each 10 cm mark.
                                g.DrawString((displayMark * 10).ToString(), labelFont, labelBrush, (this.Width / 2 - 12) > 0 ? (this.Width / 2 - 12) : 0, (float)(i * YScale - 12), labelFormat);
                                displayMark++;
                            }
                            if (i % (resolution / 2.54) <= 0.1)
                            {
                                // Minor ticks span the right fifth of the width, x = 120 to 150 at
                                // the default width; a labelled position also gets this tick over
                                // its full-width line.
                                g.DrawLine(myPen2, this.Width - this.Width / 5, (float)(i * YScale), this.Width, (float)(i * YScale));
                            }
                        }
                        else if (YScale >= 0.6 && YScale <= 1)
                        {
                            if (i % (resolution / 2.54) <= 0.1)
                            {
                                g.DrawLine(myPen2, this.Width - this.Width / 1, (float)(i * YScale), this.Width, (float)(i * YScale));
                                g.DrawString(displayMark.ToString(), labelFont, labelBrush, (this.Width / 2 - 12) > 0 ? (this.Width / 2 - 12) : 0, (float)(i * YScale - 12), labelFormat);
                                displayMark++;
                            }
                            if (i % (resolution / 5.08) <= 0.1)
                            {
                                g.DrawLine(myPen2, this.Width - this.Width / 5, (float)(i * YScale), this.Width, (float)(i * YScale));
                            }
                        }
                        else if (YScale > 1 && YScale < 1.5)
                        {
                            if (i % (resolution / 2.54) <= 0.1)
                            {
                                g.DrawLine(myPen2, this.Width - this.Width / 1, (float)(i * YScale), this.Width, (float)(i * YScale));
                                g.DrawString(displayMark.ToString(), labelFont, labelBrush, (this.Width / 2 - 12) > 0 ? (this.Width / 2 - 12) : 0, (float)(i * YScale - 12), labelFormat);
                                displayMark++;
                            }
                            if (i % (resolution / 12.7) <= 0.1)
                            {
                                g.DrawLine(myPen2, this.Width - this.Width / 5, (float)(i * YScale), this.Width, (float)(i * YScale));
                            }
                        }
                        else if (YScale >= 1.5)
                        {
                            if (i % (resolution / 2.54) <= 0.1)
                            {
                                g.DrawLine(myPen2, this.Width - this.Width / 1, (float)(i * YScale), this.Width, (float)(i * YScale));
                                g.DrawString(displayMark.ToString(), labelFont, labelBrush, (this.Width / 2 - 12) > 0 ? (this.Width / 2 - 12) : 0, (float)(i * YScale - 12), labelFormat);
                                displayMark++;
                            }
                            if (i % (resolution / 25.4) <= 0.1)
                            {
                                g.DrawLine(myPen2, this.Width - this.Width / 5, (float)(i * YScale), this.Width, (float)(i * YScale));
                            }
                        }
                    }
                }
                // All drawing objects and the Graphics are released; the bitmap stays as the
                // cache.
                myPen2.Dispose();
                labelBrush.Dispose();           
                labelFont.Dispose();
                labelFormat.Dispose();
                g.Dispose();

                // Cleared only after a full rebuild, so later paints copy the cache until another
                // change is flagged or the size changes.
                ScaleChanged = false;
            }
            // The bitmap is rebuilt at each new size, so it is not stretched after a resize.
            gz.DrawImage(_bitmap, this.ClientRectangle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The cached bitmap is disposed only on explicit disposal, not from the finalizer
            // path.
            if (disposing && _bitmap != null) { _bitmap.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default 150 × 405 size and background color; Paint is the only event hooked,
        /// and it is the only route into DrawRuler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // YRuler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(210, 225, 255);
            this.Name = "YRuler";
            this.Size = new System.Drawing.Size(150, 405);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.YRuler_Paint);
            this.ResumeLayout(false);
        }
    }
}
