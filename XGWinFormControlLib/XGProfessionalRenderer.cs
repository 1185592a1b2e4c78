/*
 * Paints tool strips with a two-band gradient background and draws button highlights, replacing
 * the professional renderer's defaults for those two steps. Strips wider than tall get a fixed
 * white-to-gray gradient; others get a gradient built from the public baseColor field, so changing
 * that field before the strip repaints changes its tint. Buttons are shaded only by their pressed
 * or selected state, within a rectangle inset 2 pixels from their content area.
 */
namespace XGWinFormControlLib
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    

    public class XGProfessionalRenderer : ToolStripProfessionalRenderer
    {
        // 毛玻璃效果
        public System.Drawing.Color baseColor = Color.FromArgb(200, 215, 255);

        /// <summary>
        /// Picks the layout from the strip's shape: wider than tall uses fixed gray tones,
        /// otherwise baseColor, so a square strip takes the vertical branch. Both bands are placed
        /// from (0,0), not from the origin of AffectedBounds.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Color topColor = Color.FromArgb(255, 255, 255);
            Color upperMidColor = Color.FromArgb(246, 246, 246);
            Color lowerMidColor = Color.FromArgb(245, 245, 245);
            Color shadowColor = Color.FromArgb(150, 150, 150);

            Color LeftColor = ControlPaint.Light(baseColor); //背景颜色的左区域 的颜色       

            // Horizontal
            if (e.AffectedBounds.Width > e.AffectedBounds.Height)
            {
                Rectangle rectA = new Rectangle(0, 0, e.AffectedBounds.Width, e.AffectedBounds.Height / 2);
                // The lower band starts at the midpoint and is two thirds of the height tall; for
                // a height of 24 it starts at 12 and is 16 high, and its gradient begins one row
                // above the midpoint at y = 11.
                Rectangle rectB = new Rectangle(0, e.AffectedBounds.Height / 2, e.AffectedBounds.Width, e.AffectedBounds.Height * 2 / 3);

                LinearGradientBrush brshGrd_H = new LinearGradientBrush(
                    new Point(0, 0),
                    new Point(0, e.AffectedBounds.Height / 2), topColor, upperMidColor);
                e.Graphics.FillRectangle(brshGrd_H, rectA);
                brshGrd_H.Dispose();

                LinearGradientBrush brshGrd_H2 = new LinearGradientBrush(
                    new Point(0, e.AffectedBounds.Height / 2 - 1),
                    new Point(0, e.AffectedBounds.Height), lowerMidColor, shadowColor);
                e.Graphics.FillRectangle(brshGrd_H2, rectB);
                brshGrd_H2.Dispose();
            }
            else
            // Vertical
            {
                Rectangle rectA = new Rectangle(0, 0, e.AffectedBounds.Width, e.AffectedBounds.Height / 2);
                // The lower band takes the odd row, so an odd height leaves no unpainted line.
                Rectangle rectB = new Rectangle(0, e.AffectedBounds.Height / 2, e.AffectedBounds.Width, e.AffectedBounds.Height - e.AffectedBounds.Height / 2);

                // Runs white into a lightened baseColor in the upper band, then that lightened
                // color into baseColor in the lower band.
                LinearGradientBrush brshGrd_H = new LinearGradientBrush(
                    new Point(0, 0),
                    new Point(0, e.AffectedBounds.Height / 2), Color.White, LeftColor);
                e.Graphics.FillRectangle(brshGrd_H, rectA);
                brshGrd_H.Dispose();

                LinearGradientBrush brshGrd_H2 = new LinearGradientBrush(
                    new Point(0, e.AffectedBounds.Height / 2 - 1),
                    new Point(0, e.AffectedBounds.Height), LeftColor, baseColor);
                e.Graphics.FillRectangle(brshGrd_H2, rectB);
                brshGrd_H2.Dispose();
            }


        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Shrinks the content area by 2 pixels on each side, so a 24 by 22 area becomes 20 by
            // 18, starting 2 pixels in.
            var rect = Rectangle.Inflate(e.Item.ContentRectangle, -2, -2);
            // Pressed takes precedence over Selected; pressed buttons are filled, while selected
            // ones are only outlined in cyan.
            if (e.Item.Pressed)
            {

                using (Brush backBrush = new SolidBrush(ProfessionalColors.SeparatorDark))
                {

                    e.Graphics.FillRectangle(backBrush, rect);
                }
            }
            else if (e.Item.Selected)
            {
                using (Pen pen = new Pen(Color.Cyan))
                {
                    e.Graphics.DrawRectangle(pen, rect);
                }
            }
            else
            {
                // A transparent pen leaves the idle button with no visible outline.
                using (Pen pen = new Pen(Color.Transparent))
                {
                    e.Graphics.DrawRectangle(pen, rect);
                }
            }
        }
    }   
}
