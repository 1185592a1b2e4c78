/*
 * Paints a panel's background with an optional dashed grid, spaced in inches or centimetres
 * according to isUnitInch, GSize and the scale GScale. Each paint first stores the surface DPI in
 * the static HRes and VRes, which all panels share, and then copies a cached bitmap. The bitmap is
 * rebuilt only when it is missing, when its size differs from the control's, or when changeScale
 * or forceRefresh has set ScaleChanged. A rebuild clears that flag, so later paints reuse the
 * image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XGWinFormControlLib
{
    /// <summary>
    /// XGTablePanel XGControl中制作表格的控件类（可用于填充表格）
    /// </summary>
    public class XGTablePanel : Panel
    {
        #region 一 成员变量列表

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 网格比例
        /// </summary>
        private double GScale;

        /// <summary>
        /// 分辨率
        /// </summary>
        public static double VRes;
        /// <summary>
        /// Static, so every XGTablePanel shares the DPI written by the latest paint of any panel;
        /// each new panel's constructor resets both to 96.
        /// </summary>
        public static double HRes;

        /// <summary>
        /// 缓冲区
        /// </summary>
        private Bitmap _bitmap;

        /// <summary>
        /// 比例是否有变化
        /// </summary>
        private bool ScaleChanged;

        /// <summary>
        /// 单位设置：1 为英寸，否则为厘米
        /// </summary>
        public int isUnitInch;

        /// <summary>
        /// Defaults to false, so a new panel paints only its background until Grid is turned on.
        /// </summary>
        private bool _Grid;
        /// <summary>
        /// Defaults to Big, the enum's zero value.
        /// </summary>
        private GridSize _GSize;

        /// <summary>
        /// 网格大小选型
        /// </summary>
        [Serializable]
        public enum GridSize
        {
            /// <summary>
            /// In every branch of DrawPanel, Big gives the widest line spacing and Small the
            /// narrowest.
            /// </summary>
            Big = 0,
            Mid = 1,
            Small = 2,
        }

        #endregion

        #region 二 成员函数列表

        /// <summary>
        /// 比例的设置
        /// </summary>
        /// <param name="inS"></param>
        public void changeScale(double inS)
        {
            // The comparison is exact. An equal value causes no rebuild; a new one flags a
            // rebuild, and Refresh repaints at once rather than waiting for the message queue.
            if (GScale != inS)
            {
                GScale = inS;
                ScaleChanged = true;
                this.Refresh();
            }
        }

        /// <summary>
        /// Flags a rebuild with the scale unchanged. Only this or changeScale makes a change to
        /// isUnitInch or BackColor reach the cached bitmap.
        /// </summary>
        public void forceRefresh()
        {
            ScaleChanged = true;
            this.Refresh();
        }

        //1. 绘制
        private void DrawPanel(Graphics gz)
        {
            // Rebuilds only without a bitmap, after a flagged change or after a resize; otherwise
            // the cached image is copied.
            if (_bitmap == null || ScaleChanged == true || _bitmap.Size != this.Size)
            {
                // The old bitmap is disposed before it is replaced, so its GDI+ memory is not held
                // until finalization.
                if (_bitmap != null) { _bitmap.Dispose(); }
                // The bitmap matches the control's current size. A zero width or height makes the
                // Bitmap constructor throw ArgumentException.
                _bitmap = new Bitmap(this.Width, this.Height);
                Graphics g = Graphics.FromImage(_bitmap);
                g.DrawRectangle(Pens.Black, this.ClientRectangle);

                // A new Bitmap starts transparent, so it is filled with BackColor to match the
                // control.
                SolidBrush br = new SolidBrush(this.BackColor);
                g.FillRectangle(br, 0, 0, this.Width, this.Height);
                br.Dispose();
                //if not grid ,return
                if (!_Grid)
                {
                    // With the grid off, the flag is still cleared, so later paints reuse this
                    // plain bitmap.
                    g.Dispose();
                    ScaleChanged = false;
                    return;
                }
                //else paint grid
                double resolution = XGTablePanel.HRes;  //DPI                    
                // The dash pattern is 4 on, 2 off, 1 on, 3 off, in multiples of the pen width; the
                // pen is disposed once both loops end.
                Pen myPen1 = new Pen(ControlPaint.Dark(Color.Blue));
                myPen1.DashPattern = new float[] { 4.0F, 2.0F, 1.0F, 3.0F };
                myPen1.DashCap = System.Drawing.Drawing2D.DashCap.Round;

                // Only the value 1 selects inches; 0 or any other value takes the centimetre
                // branch.
                if (isUnitInch == 1)
                {
                    // i walks device units at resolution per inch in eighth steps. Because 0.125
                    // is exact in binary, i lands exactly on whole multiples and the % tests can
                    // use ==. At 96 DPI, Mid draws at i = 96, 192, …, Small at 48, 96, … and Big
                    // at 192, 384, …, each placed at i * GScale. The bound 96 * 48 + 10 = 4618
                    // covers about 48 unscaled inches.
                    for (double i = 1; i < resolution * 48 + 10; i = i + 0.125)
                    {
                        // Each match draws a vertical and a horizontal line at the same offset, so
                        // the cells are square.
                        if (GSize == GridSize.Mid)
                        {
                            if (i % resolution == 0)
                            {
                                g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                            }
                        }
                        else if (GSize == GridSize.Small)
                        {
                            if (((i * 2) % resolution) == 0)
                            {
                                g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                            }
                        }
                        else if (GSize == GridSize.Big)
                        {
                            if (((i) % (resolution * 2)) == 0)
                            {
                                g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                            }
                        }
                    }
                }
                else // cm   
                {
                    // The step 0.1f widens to about 0.1000000015, and the sums are inexact, so a
                    // position matches when i % spacing <= 0.1. Because the step exceeds 0.1, at
                    // most one i falls in each window. Example: at 96 DPI, GScale 0.5 and Big, the
                    // spacing is 96 / 0.254 ≈ 377.95, so lines fall near 189 px apart.
                    for (double i = 1; i < resolution * 48 + 10; i = i + 0.1f)
                    {
                        // Spacing per band, as Big / Mid / Small. Below 0.6: 10 cm / 2 cm / 1 cm.
                        // From 0.6 to 1: 1 cm / 2/3 cm / 5 mm. Between 1 and 1.5: 1 cm / 5 mm / 2
                        // mm. From 1.5: 1 cm / 2 mm / 1 mm. At 96 DPI and scale 1, Small gives 96
                        // / 5.08 ≈ 18.9 px.
                        if (GScale < 0.6)
                        {
                            if (GSize == GridSize.Big)
                            {
                                if (i % (resolution / 0.254) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                            else if (GSize == GridSize.Mid)
                            {
                                if (i % (resolution / 1.27) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                            else if (GSize == GridSize.Small)
                            {
                                if (i % (resolution / 2.54) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                        }
                        else if (GScale >= 0.6 && GScale <= 1)
                        {
                            if (GSize == GridSize.Big)
                            {
                                if (i % (resolution / 2.54) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                            else if (GSize == GridSize.Mid)
                            {
                                if (i % (resolution / 3.81) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                            else if (GSize == GridSize.Small)
                            {
                                if (i % (resolution / 5.08) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                        }
                        else if (GScale > 1 && GScale < 1.5)
                        {
                            if (GSize == GridSize.Big)
                            {
                                if (i % (resolution / 2.54) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                            else if (GSize == GridSize.Mid)
                            {
                                if (i % (resolution / 5.08) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                            else if (GSize == GridSize.Small)
                            {
                                if (i % (resolution / 12.7) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                        }
                        else if (GScale >= 1.5)
                        {
                            if (GSize == GridSize.Big)
                            {
                                if (i % (resolution / 2.54) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                            else if (GSize == GridSize.Mid)
                            {
                                if (i % (resolution / 12.7) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                            else if (GSize == GridSize.Small)
                            {
                                if (i % (resolution / 25.4) <= 0.1)
                                {
                                    g.DrawLine(myPen1, (float)(i * GScale), 0, (float)(i * GScale), this.Height);
                                    g.DrawLine(myPen1, 0, (float)(i * GScale), this.Width, (float)(i * GScale));
                                }
                            }
                        }
                    }
                }
                // The pen and the bitmap's Graphics are released here; the bitmap itself stays as
                // the cache.
                myPen1.Dispose();
                g.Dispose();

                // The flag is cleared only after a complete rebuild; the next rebuild needs
                // changeScale, forceRefresh or a resize.
                ScaleChanged = false;
            }
            // The cached bitmap is rebuilt at each new size, so it is not stretched after a
            // resize.
            gz.DrawImage(_bitmap, this.ClientRectangle);
        }


        /// <summary>
        /// 重绘此控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint is not called, so Paint event subscribers are not raised for this
            // control.
            Graphics g = e.Graphics;
            XGWinFormControlLib.XGTablePanel.VRes = g.DpiY;
            // DpiX becomes the grid's resolution, and it is stored before DrawPanel reads it, so
            // the first rebuild uses the real DPI rather than the constructor's 96.
            XGWinFormControlLib.XGTablePanel.HRes = g.DpiX;
            DrawPanel(g);
        }


        #endregion

        #region 三 构造函数列表
        public XGTablePanel()
        {
            InitializeComponent();
            // Scale 1 draws grid lines at their raw device-unit offsets.
            GScale = 1;
            XGTablePanel.VRes = 96d;
            XGTablePanel.HRes = 96d;
            ScaleChanged = false;
            isUnitInch = 1;

        }
        #endregion

        #region 四 公共属性列表
         /// <summary>
         /// 网格开关
         /// </summary>
        [Description("Grid")]
        [Category("Table")]
        public bool Grid
        {
            get
            {
                return _Grid;
            }
            set
            {
                // Only invalidates. The cached bitmap is kept at the same size, so the grid
                // appears or disappears only at the next flagged rebuild or resize.
                _Grid = value;
                Invalidate();
            }
        }
         /// <summary>
         /// 网格大小选型
         /// </summary>
        [Category("Table"), Description("Grid Size")]
        public GridSize GSize
        {
            get
            {
                return _GSize;
            }
            set
            {
                // As with Grid, the cached bitmap keeps the old spacing until a rebuild is flagged
                // or the size changes.
                _GSize = value;
                Invalidate();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The bitmap is disposed only on explicit disposal; the finalizer path (disposing
            // false) leaves it alone.
            if (disposing && _bitmap != null) { _bitmap.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
