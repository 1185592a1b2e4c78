/*
 * Adds a ReadOnly switch to a combo box. While it is set, key-down and key-press events are marked
 * handled and never reach the base handlers. The window procedure also drops left-button down,
 * left and right double-click and cut messages. Every other message, and all input while ReadOnly
 * is false, takes the normal path.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace XGWinFormControlLib
{
    /// <summary>
    /// XGComboBox Combox 控件类库中的 ComboBox 可使用户自定义 ComboBox 只读状态下是否可输入
    /// </summary>
    public class XGComboBox : System.Windows.Forms.ComboBox
    {
        #region 一 成员变量列表
        /// <summary>
        /// Starts false, so a new box accepts input until ReadOnly is set; each key override and
        /// WndProc reads it on every call.
        /// </summary>
        bool _ReadOnly;
        private System.ComponentModel.IContainer components;
        #endregion

        #region 二 构造函数列表
        public XGComboBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Adding the control to the container ties its disposal to that container; a null
        /// container throws before InitializeComponent runs.
        /// </summary>
        public XGComboBox(System.ComponentModel.IContainer container)
        {

            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
          
            InitializeComponent();

        }
        #endregion

        /// <summary>
        /// Returning before base.OnKeyDown also means KeyDown subscribers are not called while
        /// read-only.
        /// </summary>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            if (_ReadOnly)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            if (_ReadOnly)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (_ReadOnly)
            {
                // A listed message returns without base.WndProc, so default window handling never
                // sees it; unlisted messages, such as button releases and mouse moves, pass on.
                if (m.Msg == 0x201 ||   // WM_LBUTTONDOWN
                    m.Msg == 0x203 ||   // WM_LBUTTONDBLCLK
                    m.Msg == 0x206 ||   // WM_RBUTTONDBLCLK
                    m.Msg == 0x300)     // WM_CUT
                    return;
            }

            base.WndProc(ref m);
        } 

        #region 三 公共属性列表

        [Category("XGComboBox"), Description("ReadOnly")]
        public bool ReadOnly
        {
            get
            {
                return _ReadOnly;
            }
            set
            {
                _ReadOnly = value;
                // Invalidate only queues a repaint; the new value takes effect at the next key or
                // message, since it is read afresh each time.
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
        }
    }
}
