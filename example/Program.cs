/*
 * Builds one window that holds the kernel connection control above a row of a left button, the
 * slider and a right button. Both buttons are given the same slider in their constructor, which is
 * how their presses reach it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlteTro;
using XGWinFormControlLib;

namespace Example
{
    /// <summary>
    /// Hosts the library's controls: the kernel connection, and a slider with two spin buttons.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            LormevexNetCtrl net = new LormevexNetCtrl();
            // Value 50 with the default 0..100 range starts the thumb midway.
            XGDrawSlider slider = new XGDrawSlider { Size = new Size(380, 40), Value = 50 };
            XUSpinColorButton left = new XUSpinColorButton(slider)
            {
                Direction = XUSpinColorButton.btDirection.Left,
                Type = XUColorButton.SpecialButtonTypes.Left,
                Size = new Size(48, 40)
            };
            XUSpinColorButton right = new XUSpinColorButton(slider)
            {
                Direction = XUSpinColorButton.btDirection.Right,
                Type = XUColorButton.SpecialButtonTypes.Right,
                Size = new Size(48, 40)
            };

            // Flow panels place the controls after they have scaled to the screen's font.
            FlowLayoutPanel spin = new FlowLayoutPanel { AutoSize = true };
            spin.Controls.AddRange(new Control[] { left, slider, right });
            FlowLayoutPanel all = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown };
            all.Controls.AddRange(new Control[] { net, spin });
            // GrowAndShrink lets the form fit itself to the nested auto-sized panels.
            Form form = new Form { Text = "Example", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            form.Controls.Add(all);
            // Runs the message loop until the form closes.
            Application.Run(form);
        }
    }
}
