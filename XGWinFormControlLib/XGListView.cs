#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

#endregion

namespace XGWinFormControlLib
{
    /// <summary>
    /// OnDrawSubItem and OnDrawColumnHeader are raised by ListView only when OwnerDraw is true.
    /// </summary>
    public class XGListView : ListView
    {
        // Sort state
        public int sortColumn;
        /// <summary>
        /// Defaults to None, the enum's zero value. Column clicks do not sort until a caller sets
        /// Ascending or Descending.
        /// </summary>
        public SortOrder columnSortOrder;

        // XGListView Constructor
        public XGListView()
        {
            // Double-buffer
            this.DoubleBuffered = true;
            // Painting into an off-screen buffer keeps rows and headers from flickering when
            // redrawn.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            
            // Make it selectable
            this.SetStyle(ControlStyles.Selectable, true);
        } 



        // Column click event
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            // Not sortable, do the default event
            if (columnSortOrder == SortOrder.None)
            {
                base.OnColumnClick(e);
                return;
            }

            // Column is the same
            if (sortColumn == e.Column)
            {
                // Toggle order
                if (columnSortOrder == SortOrder.Ascending)
                {
                    columnSortOrder = SortOrder.Descending;
                }
                else
                {
                    columnSortOrder = SortOrder.Ascending;
                }
            }
            else
            {
                // Clear the sort order
                int oldColumn = sortColumn;
                // Create a new sortkey
                sortColumn = e.Column;

                // How lazy this is...
                string lazyText = Columns[oldColumn].Text;
                Columns[oldColumn].Text = lazyText;
            }

            // Create the comparer with the column index and order
            this.ListViewItemSorter = new ListViewItemComparer(e.Column, columnSortOrder);

            // Redraw
            base.OnColumnClick(e);
        }

        // OnMouseHover
        protected override void OnMouseHover(EventArgs e)
        {

        }

        // OnMouseEnter
        protected virtual void OnMouseEnter(EventArgs e)
        {

        }

        // OnMouseMove
        protected virtual void OnMouseMove(MouseEventArgs e)
        {

        }

        // OnItemMouseHover
        protected virtual void OnItemMouseHover(ListViewItemMouseHoverEventArgs e)
        {

        }

        // OnDrawSubItem
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            int sw = 0;

            // List item colors
            Color B1 = Color.SteelBlue;
            Color B2 = Color.SteelBlue;
            Color B3 = ControlPaint.Dark(B1);
            Color B4 = ControlPaint.Dark(B1);

            // If selected
            if (e.Item.Selected && !e.Item.Checked)
            {
                B3 = Color.FromArgb(100, 225, 255);
                B1 = Color.FromArgb(0, 105, 230);
                B2 = Color.FromArgb(0, 0, 150);
                B4 = Color.FromArgb(0, 255, 255);
            }

            // Checked
            if (e.Item.Checked)
            {
                B3 = Color.FromArgb(252, 184, 185);
                B1 = Color.FromArgb(252, 99, 100);
                B2 = Color.FromArgb(255, 0, 0);
                B4 = Color.FromArgb(250, 147, 148);
            }

            // Get it ready for the blend
            Color[] array = { B3, B1, B2, B4 };

            // Blend it!!
            ColorBlend cb = new ColorBlend();
            cb.Colors = array;
            // Stops at 0.5 and 0.51 make a near-hard edge at mid-height. B3 fades to B1, then
            // jumps to B2 and fades to B4.
            cb.Positions = new float[] { 0f, 0.5f, 0.51f, 1f };

            // String formatter
            StringFormat sf = new StringFormat();

            try
            {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = (StringAlignment.Center);

                // If it's really small don't even bother
                if (e.SubItem.Bounds.Width == 0 || e.SubItem.Bounds.Height == 0)
                    return;

                // Draw it!
                LinearGradientBrush b = new LinearGradientBrush(e.Bounds, Color.CornflowerBlue, Color.LightSteelBlue, 90f, true);
                b.InterpolationColors = cb;

                // Fill the listviewitem
                e.Graphics.FillRectangle(b, e.Bounds);
                b.Dispose();
       
                // Matching sub-item
                if (e.Item.Bounds.Left == e.SubItem.Bounds.Left)
                {
                    sw = 0;
                }
                else
                {
                    sw = 0;
                }

                // Rectangle minus our new padding
                Rectangle rect = new Rectangle(e.SubItem.Bounds.X + sw, e.SubItem.Bounds.Y + 1, e.SubItem.Bounds.Width - sw, e.SubItem.Bounds.Height - 2);

                // Font for the sub item text
                using (Font BaseFont = new Font("Tahoma", 9f, FontStyle.Bold))
                {
                    // Draw the sub item text
                    e.Graphics.DrawString(e.SubItem.Text, BaseFont, Brushes.WhiteSmoke, rect, sf);
                }
            }
            finally
            {
                // Cleanup
                sf.Dispose();
            }

            // Draw the rest too
            base.OnDrawSubItem(e);
        }


        // OnDrawColumnHeader
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // List header colors
            Color C1 = Color.FromArgb(255, 255, 255);
            Color C2 = Color.FromArgb(246, 246, 246);
            Color C3 = Color.FromArgb(245, 245, 245);
            Color C4 = Color.FromArgb(150, 150, 150);

            // If state is selected
            if ((e.State & ListViewItemStates.Selected) != 0)
            {
                C1 = Color.FromArgb(220, 220, 220);
                C2 = Color.FromArgb(216, 216, 216);
                C3 = Color.FromArgb(215, 215, 215);
                C4 = Color.FromArgb(120, 120, 120);
            }

            // Get it ready for the blender
            Color[] array = { C1, C2, C3, C4 };

            // Blend it!!
            ColorBlend cb = new ColorBlend();
            cb.Colors = array;
            cb.Positions = new float[] { 0f, 0.5f, 0.51f, 1f };

            // Arrow characters
            char[] AscendingArrow = { '↑', '\0' };
            char[] DescendingArrow = { '↓', '\0' };

            // Format the header text
            StringFormat sf = new StringFormat();

            try
            {
                // Align it correctly
                sf.LineAlignment = StringAlignment.Center;

                // Center for ascending/descending arrow
                sf.Alignment = StringAlignment.Center;

                // Make sure it's not too small
                if (e.Bounds.Width == 0 || e.Bounds.Height == 0)
                    return;

                // Header background style, gradient from gray style
                LinearGradientBrush b = new LinearGradientBrush(e.Bounds, Color.CornflowerBlue, Color.LightSteelBlue, 90f, true);
                b.InterpolationColors = cb;

                // Fill header w/ gradient effect
                e.Graphics.FillRectangle(b, e.Bounds);
                b.Dispose();

                // Draw a simple border, close to how Windows looks
                using (Pen border = new Pen(Color.CornflowerBlue, 2)) { e.Graphics.DrawRectangle(border, e.Bounds); }

                // Draw the text itself, title of the column
                Rectangle rs = new Rectangle(e.Bounds.X, e.Bounds.Y + 2, e.Bounds.Width, e.Bounds.Height - 2);

                // Ascending/Descending arrow
                Rectangle s = new Rectangle(e.Bounds.X + e.Bounds.Width - 15, e.Bounds.Y + 4, 15, e.Bounds.Height - 4);

                // Text header font
                using (Font HeaderFont = new Font("Tahoma", 9.5f, FontStyle.Bold))
                {
                    // Text for header (title of the column)
                    e.Graphics.DrawString(e.Header.Text, HeaderFont, Brushes.DarkBlue, rs, sf);

                    // Sorting event check and draw
                    if (e.ColumnIndex == sortColumn)
                    {
                        // Check for room
                        if (e.Bounds.Width >= (e.Header.Text.Length * HeaderFont.Size) + 5)
                        {
                            // Font for arrow
                            using (Font arrowFont = new Font("Tahoma", 7f, FontStyle.Bold))
                            {
                                // Determine sorting order and draw the layout
                                if (columnSortOrder == SortOrder.Ascending)
                                {
                                    // Ascending order shows the ↓ character and descending order
                                    // shows ↑.
                                    e.Graphics.DrawString(new string(DescendingArrow), arrowFont, Brushes.CornflowerBlue, s, sf);
                                }
                                else if (columnSortOrder == SortOrder.Descending)
                                {
                                    e.Graphics.DrawString(new string(AscendingArrow), arrowFont, Brushes.CornflowerBlue, s, sf);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Cleanup
                sf.Dispose();
            }
            // Draw the rest of it
            base.OnDrawColumnHeader(e);
        }
    }

    /// <summary>
    /// Required to sort a ListView by columns - because the System.Windows.Forms.ListView doesn't sort alphabetically properly
    /// </summary>
    public class ListViewItemComparer : System.Collections.IComparer
    {
        private int col;
        private System.Windows.Forms.SortOrder order;

        /// <summary>
        /// Column 0, with the order left at None, which compares in the ascending direction.
        /// </summary>
        public ListViewItemComparer()
        {
            col = 0;
        }

        public ListViewItemComparer(int column, System.Windows.Forms.SortOrder sortOrder)
        {
            col = column;
            order = sortOrder;
        }

        /// <summary>
        /// Descending swaps the arguments. Both orders use culture-sensitive String.Compare, so
        /// descending is the reverse of ascending. Every item needs at least col + 1 sub-items, or
        /// SubItems throws.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (order == SortOrder.Descending)
            {
                return String.Compare(((System.Windows.Forms.ListViewItem)y).SubItems[col].Text, ((System.Windows.Forms.ListViewItem)x).SubItems[col].Text);
            }

            return String.Compare(((System.Windows.Forms.ListViewItem)x).SubItems[col].Text, ((System.Windows.Forms.ListViewItem)y).SubItems[col].Text);
        }
    } 
}
