/*
 * Draws a horizontal ruler whose marks start at x = 0 and sit at device-unit offsets times XScale,
 * in inches or centimetres depending on isUnitInch. Its Paint handler copies the surface DPI into
 * the static VRes and HRes, which every XRuler shares. DrawRuler then renders into a cached bitmap
 * that is rebuilt only when it is missing, has been resized, or has been flagged by changeScale or
 * forceRefresh. Tick spacing is taken from VRes, the vertical DPI of the last paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XGWinFormControlLib
{
    /// <summary>  
    /// XRuler  UserControl MFC  
    ///     XRuler 水平，垂直 DPI，垂直 1000  
    /// XRuler(double vRes,double hRes)  
    /// </summary>  
    public class XRuler : UserControl
    {
        /// <summary>
        /// Multiplier from device units to drawn pixels; 1.0 by default and changed through
        /// changeScale.
        /// </summary>
        private double XScale;// XRuler 比例  

        /// <summary>  
        /// XRuler 分辨率  
        /// </summary>  
        public static double VRes; //垂直方向  
        /// <summary>
        /// Static, so a constructor's arguments overwrite these for every XRuler, and each paint
        /// then overwrites them with the surface DPI.
        /// </summary>
        public static double HRes;//水平方向   

        /// <summary>  
        /// XRuler 缓冲区  
        /// </summary>  
        private Bitmap _bitmap;

        /// <summary>  
        /// XRuler 水平比例是否有变化  
        /// 如果有变化，就重新绘制 bitmap 再赋值  
        /// </summary>  
        private bool ScaleChanged;// XRuler 比例是否有变化  

        /// <summary>  
        /// XRuler 单位设置：1 为英寸，否则为厘米  
        /// </summary>  
        public int isUnitInch;

        private System.ComponentModel.IContainer components;
        
        /// <summary>  
        /// XRuler 构造函数  
        /// </summary>  
        /// <param name="vRes"></param>  
        /// <param name="hRes"></param>  
        public XRuler(double vRes, double hRes)
        {
            // The constructor values hold only until the first Paint, which replaces them before
            // DrawRuler reads VRes; the parameterless form passes 1000 for both.
            InitializeComponent();
            
            XScale = 1.0;
            VRes = vRes;
            HRes = hRes;
            ScaleChanged = false;
            isUnitInch = 1;
        }

        /// <summary>  
        ///   调用构造函数 1000  
        /// </summary>  
        public XRuler()
            : this(1000, 1000)
        { 
        }
        
        /// <summary>  
        /// XRuler 比例的设置  
        /// </summary>  
        /// <param name="inS"></param>  
        public void changeScale(double inS)
        {
            // Exact comparison: an equal scale triggers neither a rebuild nor a repaint.
            if(XScale!= inS)
            {
                XScale = inS;
                ScaleChanged = true; //水平比例有变化  
                this.Refresh();
            }           
        }

        public void forceRefresh()
        {
            // Forces a rebuild when the scale is unchanged. Changing isUnitInch alone keeps the
            // old bitmap.
            ScaleChanged = true; //水平比例有变化  
            this.Refresh();//   比例变化将刷新              
        }

        /// <summary>  
        /// XRuler 控件的载入  
        /// </summary>  
        private void XRuler_Load(object sender, EventArgs e)
        {

        }

        /// <summary>  
        /// XRuler 下落区的 paint 事件  
        /// </summary>  
        private void XRuler_Paint(object sender, PaintEventArgs e)
        {
            // DPI is stored before DrawRuler runs, so a rebuild always measures with the current
            // surface.
            Graphics g = e.Graphics;
            XGWinFormControlLib.XRuler.VRes = g.DpiY;
            XGWinFormControlLib.XRuler.HRes = g.DpiX;
            DrawRuler(g);
        }

        /// <summary>  
        /// XRuler 下落区的真正要画的内容  
        /// </summary>  
        /// <param name="gz"></param>  
        private void DrawRuler(Graphics gz)
        {
            // Rebuilds only without a bitmap, after a flagged change or after a resize; otherwise
            // the cache is reused.
            if (_bitmap == null || ScaleChanged == true || _bitmap.Size != this.Size)
            {
                // The previous cache is disposed before it is replaced, so GDI+ memory does not
                // pile up across resizes.
                if (_bitmap != null) { _bitmap.Dispose(); }
                _bitmap = new Bitmap(this.Width, this.Height);
                Color mainColor = this.BackColor;
                Graphics g = Graphics.FromImage(_bitmap);
                g.DrawRectangle(Pens.Black, this.ClientRectangle);

                SolidBrush br = new SolidBrush(this.BackColor);
                g.FillRectangle(br, 0, 0, this.Width, this.Height);
                br.Dispose();
                
                // Counts labels in this rebuild from 1, so the first label reads 1 in inch mode
                // and 10 in the small-scale cm band.
                int displayMark = 1;
                double resolution = XRuler.VRes;  //DPI                    

                // Ticks and labels use a darker shade of BackColor.
                Pen myPen2 = new Pen(ControlPaint.Dark(mainColor));

                SolidBrush labelBrush = new SolidBrush(ControlPaint.Dark(mainColor));
                // One font and format serve every label of this rebuild.
                Font labelFont = new Font(FontFamily.GenericSerif, 8, FontStyle.Bold);
                StringFormat labelFormat = new StringFormat();

                // In inch mode the else-if chain picks the longest matching mark: a labelled
                // full-height line each inch, then ticks of 1/3, 1/4, 1/6 and 1/8 of the height at
                // halves, quarters, eighths and sixteenths. Eighths need XScale ≥ 0.25 and
                // sixteenths ≥ 0.5. Example at 96 DPI and height 48: i = 48 draws a half-inch tick
                // from y = 32 to 48.
                if (isUnitInch == 1)
                {
                    for (double i = 1; i < resolution * 48 + 10; i = i + 0.125)
                    {
                        if (i % resolution == 0)
                        {
                            g.DrawLine(myPen2, (float)(i * XScale), 0, (float)(i * XScale), this.Height);
                            // The label sits 12 px left of its line, or 14 px once it has two
                            // digits. Its top is Height / 2 - 12, clamped at 0, which is y = 12 at
                            // the default height 48.
                            g.DrawString(displayMark.ToString(), labelFont, labelBrush, (float)(i * XScale - (displayMark > 9 ? 14 : 12)), (this.Height / 2 - 12) > 0 ? (this.Height / 2 - 12) : 0, labelFormat);
                            displayMark++;
                        }
                        else if (((i * 2) % resolution) == 0)
                        {
                            g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 3, (float)(i * XScale), this.Height);
                        }
                        else if (((i * 4) % resolution) == 0)
                        {
                            g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 4, (float)(i * XScale), this.Height);
                        }
                        else if (((i * 8) % resolution) == 0 && XScale >= 0.25)
                        {
                            g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 6, (float)(i * XScale), this.Height);
                        }
                        else if (((i * 16) % resolution) == 0 && XScale >= 0.5)
                        {
                            g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 8, (float)(i * XScale), this.Height);
                        }
                    }
                }
                else // cm   
                {
                    // i steps by 0.1f widened to double, so marks match by i % spacing <= 0.1
                    // rather than equality; since the step exceeds 0.1, at most one i falls in
                    // each window.
                    for (double i = 1; i < resolution * 48 + 1; i = i + 0.1f)
                    {
                        // Bands by scale. Below 0.6, labels 10, 20, ... mark every 10 cm with a
                        // tick each cm. From 0.6 to 1 there is a label each cm and a tick each
                        // half cm. Between 1 and 1.5 the ticks fall every 2 mm, and from 1.5
                        // every mm. At 96 DPI a cm is about 37.8 px.
                        if (XScale < 0.6)
                        {
                            if (i % (resolution / 0.254) <= 0.1)
                            {
                                // Height - Height / 1 is 0, so label lines run the full height.
                                g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 1, (float)(i * XScale), this.Height);
                                // Labels show displayMark * 10 and are shifted 15 px left of their
                                // line.
                                g.DrawString((displayMark * 10).ToString(), labelFont, labelBrush, (float)(i * XScale - (displayMark >= 1 ? 15 : 11)), (this.Height / 2 - 12) > 0 ? (this.Height / 2 - 12) : 0, labelFormat);
                                displayMark++;
                            }
                            // Both tests run on every step, so a 10 cm position also gets a 1 cm
                            // tick over its label line.
                            if (i % (resolution / 2.54) <= 0.1)
                            {
                                g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 7, (float)(i * XScale), this.Height);
                            }
                        }
                        else if (XScale >= 0.6 && XScale <= 1)
                        {
                            if (i % (resolution / 2.54) <= 0.1)
                            {
                                g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 1, (float)(i * XScale), this.Height);
                                // The label shifts 15 px left once it has two digits, and 11 px
                                // before that.
                                g.DrawString(displayMark.ToString(), labelFont, labelBrush, (float)(i * XScale - (displayMark > 9 ? 15 : 11)), (this.Height / 2 - 12) > 0 ? (this.Height / 2 - 12) : 0, labelFormat);
                                displayMark++;
                            }
                            if (i % (resolution / 5.08) <= 0.1)
                            {
                                // In this band the half-centimetre ticks are a quarter of the
                                // height; in the other bands minor ticks are a seventh.
                                g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 4, (float)(i * XScale), this.Height);
                            }
                        }
                        else if (XScale > 1 && XScale < 1.5)
                        {
                            if (i % (resolution / 2.54) <= 0.1)
                            {
                                g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 1, (float)(i * XScale), this.Height);
                                g.DrawString(displayMark.ToString(), labelFont, labelBrush, (float)(i * XScale - (displayMark > 9 ? 15 : 11)), (this.Height / 2 - 12) > 0 ? (this.Height / 2 - 12) : 0, labelFormat);
                                displayMark++;
                            }
                            if (i % (resolution / 12.7) <= 0.1)
                            {
                                g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 7, (float)(i * XScale), this.Height);
                            }
                        }
                        else if (XScale >= 1.5)
                        {
                            if (i % (resolution / 2.54) <= 0.1)
                            {
                                g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 1, (float)(i * XScale), this.Height);
                                g.DrawString(displayMark.ToString(), labelFont, labelBrush, (float)(i * XScale - (displayMark > 9 ? 15 : 11)), (this.Height / 2 - 12) > 0 ? (this.Height / 2 - 12) : 0, labelFormat);
                                displayMark++;
                            }
                            if (i % (resolution / 25.4) <= 0.1)
                            {
                                g.DrawLine(myPen2, (float)(i * XScale), this.Height - this.Height / 7, (float)(i * XScale), this.Height);
                            }
                        }
                    }
                }
                // Pen, brush, font, format and Graphics are released; the bitmap stays as the
                // cache.
                myPen2.Dispose();
                labelBrush.Dispose();           
                labelFont.Dispose();
                labelFormat.Dispose();
                g.Dispose();

                // Cleared only after a full rebuild, so later paints copy the cache until another
                // change is flagged.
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
            // The cache is disposed only when disposing is true, not from the finalizer path.
            if (disposing && _bitmap != null) { _bitmap.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default 760 × 48 size and background color and hooks Load and Paint; Paint is
        /// the only route into DrawRuler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // XRuler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(210, 225, 255);
            this.Name = "XRuler";
            this.Size = new System.Drawing.Size(760, 48);
            this.Load += new System.EventHandler(this.XRuler_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.XRuler_Paint);
            this.ResumeLayout(false);
        }
    }
}
