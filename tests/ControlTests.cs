/*
 * Checks the drawing controls by rendering them into bitmaps and testing single pixels. Their
 * input handling is checked by calling the protected On... handlers through reflection, so no form
 * is shown. The pixel tests rest on fixed coordinates within each control's default or set size,
 * so a change to a control's layout or default size moves what these points hit. Dark and Near
 * give the colour tests some tolerance, and DarkColumns turns a band of rows into the list of x
 * positions where lines are drawn.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using XGWinFormControlLib;
using Xunit;

namespace ControlLibrary.Tests
{
    public class ControlTests
    {
        static Bitmap Draw(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            // DrawToBitmap paints the control afresh, so property changes show up without an
            // Invalidate; the caller owns the returned bitmap.
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        // Calls a protected On... method, as the window's own message would.
        static void Raise(Control control, string method, EventArgs args)
        {
            // The overload is chosen by the exact runtime type of args. If the control has no such
            // method, GetMethod returns null and Invoke throws NullReferenceException.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        static bool Dark(Color pixel)
        {
            // The sum runs from 0 to 765. DarkBlue (0, 0, 139) counts as dark; grey (160, 160,
            // 160), at 480, does not.
            return pixel.R + pixel.G + pixel.B < 300;
        }

        static bool Near(Color expected, Color pixel)
        {
            // The three channel differences are added: (100, 225, 255) against (95, 230, 250)
            // gives 15, which is near enough.
            return Math.Abs(expected.R - pixel.R) + Math.Abs(expected.G - pixel.G) + Math.Abs(expected.B - pixel.B) < 20;
        }

        // The columns that hold a dark pixel between rows top and top + 15.
        static int[] DarkColumns(Bitmap bitmap, int top)
        {
            // Rows top..top+14 must lie inside the bitmap, or GetPixel throws.
            return Enumerable.Range(0, bitmap.Width)
                .Where(x => Enumerable.Range(top, 15).Any(y => Dark(bitmap.GetPixel(x, y)))).ToArray();
        }

        [Fact]
        public void SpinButtonsStepTheirSliderBothWaysAndStopAtTheEnds()
        {
            XGDrawSlider slider = new XGDrawSlider { Minimum = 0, Maximum = 2, Value = 1 };
            XUSpinColorButton up = new XUSpinColorButton(slider) { Direction = XUSpinColorButton.btDirection.Right };
            XUSpinColorButton down = new XUSpinColorButton(slider) { Direction = XUSpinColorButton.btDirection.Down };
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
            // Trace over 0..2 starting from 1: up goes to 2, up is held at 2, down goes to 1, down
            // goes to 0, and down is held at 0. Right and Down act as opposite directions.
            int[] expected = { 2, 2, 1, 0, 0 };
            XUSpinColorButton[] presses = { up, up, down, down, down };
            for (int i = 0; i < presses.Length; i++)
            {
                Raise(presses[i], "OnMouseDown", left);
                Raise(presses[i], "OnMouseUp", left);
                Assert.Equal(expected[i], slider.Value);
            }
            // A right-button press leaves the value alone.
            Raise(up, "OnMouseDown", right);
            Assert.Equal(0, slider.Value);
        }

        [Fact]
        public void SliderDrawsItsThumbAtValueAlongTheLongerSide()
        {
            XGDrawSlider slider = new XGDrawSlider { Size = new Size(200, 24), Minimum = 0, Maximum = 10 };
            // Any pixel not in BackColor counts as drawn.
            Func<int, int, bool> thumbAt = (x, y) => Draw(slider).GetPixel(x, y).ToArgb() != slider.BackColor.ToArgb();
            Assert.True(thumbAt(5, 4));
            Assert.False(thumbAt(195, 4));
            // At Value 10 of 0..10, the 12-pixel thumb starts at (200 - 12) * 10 / 10 = 188, so it
            // covers x 195.
            slider.Value = 10;
            Assert.True(thumbAt(195, 4));
            Assert.False(thumbAt(5, 4));

            // The slider is now vertical with Value still 10, so the thumb's top is at 200 - 12 -
            // 188 = 0 and the maximum sits at the top edge.
            slider.Size = new Size(24, 200);
            Assert.True(thumbAt(4, 5));
            Assert.False(thumbAt(4, 195));
        }

        [Fact]
        public void ListViewSortsByTheClickedColumnAndReversesOnASecondClick()
        {
            XGListView list = new XGListView { View = View.Details };
            // Reading Handle makes the native list view exist before the columns and items are
            // added.
            Assert.NotEqual(IntPtr.Zero, list.Handle);
            list.Columns.Add("name");
            list.Columns.Add("size");
            list.Items.Add(new ListViewItem(new[] { "a", "2" }));
            list.Items.Add(new ListViewItem(new[] { "B", "3" }));
            list.Items.Add(new ListViewItem(new[] { "c", "1" }));
            Func<string> order = () => string.Concat(list.Items.Cast<ListViewItem>().Select(item => item.Text));

            // With columnSortOrder at its starting value, a click leaves the items in insertion
            // order.
            Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal("aBc", order());

            list.columnSortOrder = SortOrder.Ascending;
            Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
            // Ascending by the size column, 1, 2, 3 gives c, a, B; the next click on the same
            // column reverses this to 3, 2, 1.
            Assert.Equal("caB", order());
            Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal("Bac", order());
            // Descending text is the reverse of ascending, whatever the letters' case.
            Raise(list, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal("cBa", order());
        }

        [Fact]
        public void ColourButtonKeepsItsColoursWhileDefaultAndItsHighlightWhileDisabled()
        {
            XUColorButton button = new XUColorButton();
            Color start = button.NormalColorA;
            button.NormalColorA = Color.Red;
            // While DefaultColor is true, the setter leaves NormalColorA unchanged; once
            // DefaultColor is set to false, the same assignment takes effect.
            Assert.Equal(start, button.NormalColorA);
            button.DefaultColor = false;
            button.NormalColorA = Color.Red;
            Assert.Equal(Color.Red, button.NormalColorA);

            button.Enabled = false;
            button.HighlightIt(true);
            // HighlightIt does nothing on a disabled button, whether it is turning the highlight
            // on or off, so the highlight set while enabled survives the later off request.
            Assert.False(button.Highlighted);
            button.Enabled = true;
            button.HighlightIt(true);
            Assert.True(button.Highlighted);
            button.Enabled = false;
            button.HighlightIt(false);
            Assert.True(button.Highlighted);
        }

        [Fact]
        public void ColourButtonDrawsItsSymbolInTheForeColour()
        {
            XUColorButton button = new XUColorButton();
            Color centre = Draw(button).GetPixel(72, 30);
            // The default type draws no fore-coloured pixel at this point; each of Stop, Pause and
            // Home does, with Pause checked 7 pixels further right.
            Assert.NotEqual(button.ForeColor.ToArgb(), centre.ToArgb());
            foreach (XUColorButton.SpecialButtonTypes type in new[] { XUColorButton.SpecialButtonTypes.Stop, XUColorButton.SpecialButtonTypes.Pause, XUColorButton.SpecialButtonTypes.Home })
            {
                button.Type = type;
                Assert.Equal(button.ForeColor.ToArgb(), Draw(button).GetPixel(72 + (type == XUColorButton.SpecialButtonTypes.Pause ? 7 : 0), 30).ToArgb());
            }
        }

        [Fact]
        public void ColourButtonTurnsIntoACircle()
        {
            XUColorButton button = new XUColorButton();
            Assert.Equal(255, Draw(button).GetPixel(3, 3).A);
            button.Circle = true;
            Assert.Equal(button.Height, button.Width);
            // Circle makes the button square and leaves this corner transparent, where the
            // rectangle had been opaque.
            Assert.Equal(0, Draw(button).GetPixel(3, 3).A);
        }

        [Fact]
        public void LampsPaintTheirColourKeepSquareAndIgnoreColourNumbersOutOfRange()
        {
            XGIndicatorLight light = new XGIndicatorLight { Size = new Size(40, 60) };
            // The lamp keeps itself square on the larger side, so 40 x 60 becomes 60 x 60.
            Assert.Equal(new Size(60, 60), light.Size);
            light.Size = new Size(80, 80);
            light.isLightOn = true;
            Color red = Draw(light).GetPixel(40, 60);
            Assert.True(red.R > red.G + 100);
            light.setColor(1);
            light.setColor(4);
            light.setColor(-1);
            // Colour numbers 4 and -1 are ignored, so the valid 1 stays and the lit lamp turns
            // from red to green.
            Assert.Equal(1, light.getColor());
            Color green = Draw(light).GetPixel(40, 60);
            Assert.True(green.G > green.R + 100);

            XGIndicatorButton button = new XGIndicatorButton { Size = new Size(100, 40), isLightOn = true };
            button.setColor(0);
            button.setColor(4);
            // The indicator button follows the same rule: 4 is ignored after 0, and its lit lamp
            // shows red.
            Assert.Equal(0, button.getColor());
            Color lamp = Draw(button).GetPixel(50, 30);
            Assert.True(lamp.R > lamp.G + 100);
        }

        [Fact]
        public void ReadOnlyComboBoxSwallowsKeys()
        {
            XGComboBox combo = new XGComboBox();
            int presses = 0;
            combo.KeyPress += (sender, e) => presses++;
            combo.KeyDown += (sender, e) => presses++;
            Raise(combo, "OnKeyPress", new KeyPressEventArgs('a'));
            // Before ReadOnly is set, a key press reaches the KeyPress handler.
            Assert.Equal(1, presses);

            combo.ReadOnly = true;
            KeyPressEventArgs press = new KeyPressEventArgs('a');
            KeyEventArgs down = new KeyEventArgs(Keys.Down);
            Raise(combo, "OnKeyPress", press);
            Raise(combo, "OnKeyDown", down);
            // While ReadOnly is set, neither the KeyPress nor the KeyDown handler runs, and both
            // events are marked handled.
            Assert.Equal(1, presses);
            Assert.True(press.Handled && down.Handled);
        }

        [Fact]
        public void ColourPanelPaintsTwoGradientsAndKeepsItsColoursWhileDefault()
        {
            XGColorPanel panel = new XGColorPanel();
            panel.NormalColorA = Color.Red;
            Bitmap bitmap = Draw(panel);
            // The default panel shades from (100, 225, 255) at the top to (20, 135, 255) at row
            // 73. The red assigned to NormalColorA is ignored while DefaultColor is true.
            Assert.True(Near(Color.FromArgb(100, 225, 255), bitmap.GetPixel(226, 0)));
            Assert.True(Near(Color.FromArgb(20, 135, 255), bitmap.GetPixel(226, 73)));

            panel.DefaultColor = false;
            panel.NormalColorA = Color.Red;
            int painted = 0;
            panel.Paint += (sender, e) => painted++;
            Assert.True(Near(Color.Red, Draw(panel).GetPixel(226, 0)));
            // With DefaultColor false the red takes effect, and one draw raises Paint exactly
            // once.
            Assert.Equal(1, painted);

            // A panel one pixel high paints without throwing.
            panel.Height = 1;
            Draw(panel);
        }

        [Fact]
        public void TablePanelDrawsInchAndCentimetreGrids()
        {
            XGTablePanel panel = new XGTablePanel { Size = new Size(300, 200), GSize = XGTablePanel.GridSize.Mid };
            // Without Grid no grid lines are drawn; forceRefresh is called after each setting
            // change.
            Assert.Empty(DarkColumns(Draw(panel), 40));

            panel.Grid = true;
            panel.forceRefresh();
            // The Mid inch grid puts a line every 96 pixels, which gives three lines in a width of
            // 300.
            Assert.Equal(new[] { 96, 192, 288 }, DarkColumns(Draw(panel), 40));

            panel.GSize = XGTablePanel.GridSize.Small;
            panel.forceRefresh();
            // Small halves the step to 48.
            Assert.Equal(new[] { 48, 96, 144, 192, 240, 288 }, DarkColumns(Draw(panel), 60));

            panel.GSize = XGTablePanel.GridSize.Mid;
            panel.isUnitInch = 0;
            panel.forceRefresh();
            // In centimetres the positions are not whole multiples of one step, so each line is
            // rounded to the nearest pixel: 25, 50, 76, 101 and so on.
            Assert.Equal(new[] { 25, 50, 76, 101, 126, 151, 176, 202, 227, 252, 277 }, DarkColumns(Draw(panel), 30));

            panel.changeScale(1.5);
            // At scale 1.5, centimetre lines are still drawn.
            Assert.NotEmpty(DarkColumns(Draw(panel), 30));
        }

        [Fact]
        public void RulersDrawWholeInchesAcrossAndHalvesShortAndCentimetresAtEveryScale()
        {
            Bitmap x = Draw(new XRuler());
            Assert.True(Dark(x.GetPixel(96, 2)) && Dark(x.GetPixel(48, 47)));
            // At x 96 the whole-inch tick reaches row 2, while the half-inch tick at x 48 only
            // darkens the bottom, at row 47; x 50 holds no tick.
            Assert.False(Dark(x.GetPixel(48, 2)) || Dark(x.GetPixel(50, 47)));

            Bitmap y = Draw(new YRuler());
            Assert.True(Dark(y.GetPixel(2, 96)) && Dark(y.GetPixel(149, 48)));
            // YRuler mirrors this: the inch tick at row 96 reaches column 2, while the half-inch
            // tick at row 48 reaches only column 149.
            Assert.False(Dark(y.GetPixel(2, 48)) || Dark(y.GetPixel(149, 50)));

            XRuler xcm = new XRuler { isUnitInch = 0 };
            xcm.changeScale(1.5);
            Assert.NotEmpty(DarkColumns(Draw(xcm), 30));
            YRuler ycm = new YRuler { isUnitInch = 0 };
            ycm.changeScale(1.5);
            Bitmap ycmBitmap = Draw(ycm);
            // Centimetre rulers at scale 1.5 still draw ticks; for the vertical ruler this is
            // checked along a column.
            Assert.Contains(Enumerable.Range(0, ycm.Height), row => Dark(ycmBitmap.GetPixel(140, row)));
        }

        [Fact]
        public void ShapedButtonPaintsItsCornerShapeAndSymbol()
        {
            XGShapedButton button = new XGShapedButton { Size = new Size(100, 60), Type = XUColorButton.SpecialButtonTypes.Go };
            // A 100 x 60 size becomes 100 x 100, square on the larger side.
            Assert.Equal(new Size(100, 100), button.Size);
            Bitmap bitmap = Draw(button);
            Assert.Equal(0, bitmap.GetPixel(2, 2).A);
            Assert.Equal(0, bitmap.GetPixel(97, 97).A);
            Color body = bitmap.GetPixel(60, 40);
            Assert.True(body.A == 255 && body.B > body.R + 100);
            // The opposite corners are transparent, the body is opaque and blue, and the Go symbol
            // is drawn in ForeColor at (26, 50).
            Assert.Equal(button.ForeColor.ToArgb(), bitmap.GetPixel(26, 50).ToArgb());
        }

        [Fact]
        public void RendererPaintsTheToolStripInTwoGreyBands()
        {
            ToolStrip strip = new ToolStrip { Renderer = new XGProfessionalRenderer(), Size = new Size(200, 30) };
            Bitmap bitmap = Draw(strip);
            Assert.True(Near(Color.White, bitmap.GetPixel(100, 1)));
            // The renderer paints near-white on the top row and grey (160, 160, 160) near the
            // bottom of a 30-pixel strip.
            Assert.True(Near(Color.FromArgb(160, 160, 160), bitmap.GetPixel(100, 28)));
        }
    }
}
