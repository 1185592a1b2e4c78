/*
 * Turns a color button into a spinner that steps a linked XGDrawSlider's Value by one while the
 * left mouse button is held. Mouse-down applies one step at once and starts the timer at 300 ms,
 * and each tick applies another step. The second tick cuts the interval to 50 ms, so holding gives
 * a pause followed by fast repeats. Mouse-up stops the timer. Up and Right add one, while Left and
 * Down subtract one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XGWinFormControlLib
{
    /// <summary>
    /// XUSpinColorButton 旋转增加按钮（自增加减）
    /// </summary>
    public class XUSpinColorButton : XUColorButton
    {

        #region 一 私有成员变量列表

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer btTmr;
        private int m_delay;
        private btDirection _Direction;

        /// <summary>
        /// 控件上下微调方向
        /// </summary>
        public enum btDirection
        {
            /// <summary>
            /// 向左
            /// </summary>
            Left = 0,
            /// <summary>
            /// 向右
            /// </summary>
            Right = 1,
            /// <summary>
            /// 向上
            /// </summary>
            Up = 2,
            /// <summary>
            /// 向下
            /// </summary>
            Down = 3
        }

        #endregion

        #region 二 公有成员变量列表

        /// <summary>
        /// 由按钮进行调整的XGDrawSlider
        /// </summary>
        public XGDrawSlider m_broSlider;

        #endregion

        #region 三 构造函数列表
        /// <summary>
        /// A null slider is allowed; every step checks m_broSlider and does nothing without one.
        /// </summary>
        public XUSpinColorButton(XGDrawSlider bro)
        {
            InitializeComponent();
            this.m_broSlider = bro;
            btTmr.Interval = 300;
        }

        public XUSpinColorButton()
            : this(null)
        { }
        #endregion

        #region 四 公共属性列表

        [Category("ColorButton"), Description("Direction")]
        public btDirection Direction
        {
            get
            {
                return _Direction;
            }
            set
            {
                _Direction = value;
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
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btTmr = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btTmr
            // 
            this.btTmr.Tick += new System.EventHandler(this.btTmr_Tick);
            // 
            // XUSpinColorButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "XUSpinColorButton";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.XUSpinColorButton_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.XUSpinColorButton_MouseDown);
            this.ResumeLayout(false);

        }

        private void btTmr_Tick(object sender, EventArgs e)
        {
            m_delay++;
            // Example: steps come at 0 ms from mouse-down and at 300 and 600 ms from ticks. The
            // second tick sets 50 ms, so the steps after that come about every 50 ms.
            if (m_delay >= 2)
                btTmr.Interval = 50;
            if (m_broSlider != null)
            {
               
                int newVal = m_broSlider.Value;
                if (Direction == btDirection.Up || Direction == btDirection.Right)
                    newVal++;
                else
                    newVal--;
                // A step that would leave Minimum..Maximum is skipped, so at a bound the value
                // stays put while the timer keeps ticking.
                if (newVal <= m_broSlider.Maximum && newVal >= m_broSlider.Minimum)
                {
                    m_broSlider.Value = newVal;
                    m_broSlider.Invalidate();
                }
            }       
        }

        private void XUSpinColorButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (m_broSlider != null)
                {
                    int newVal = m_broSlider.Value;
                    if (Direction == btDirection.Up || Direction == btDirection.Right)
                        newVal++;
                    else
                        newVal--;
                    if (newVal <= m_broSlider.Maximum && newVal >= m_broSlider.Minimum)
                    {
                        m_broSlider.Value = newVal;
                        m_broSlider.Invalidate();
                    }
                }
                // The interval and counter are reset before Start, so each press begins with the
                // 300 ms pause whatever the previous hold left behind.
                btTmr.Interval = 300;
                m_delay = 0;
                btTmr.Start();
            }
        }

        private void XUSpinColorButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a left-button release stops the timer, which matches the left-only start in
            // mouse-down.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                m_delay = 0;
                btTmr.Stop();
            }
        }
    }
}
