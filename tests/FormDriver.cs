using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LaserCarver.Tests
{
    /// <summary>
    /// Drives FormOld the way a user would: show it, find controls by their designer names,
    /// raise their events. A FormOld is never closed, since its FormClosing ends the process.
    /// </summary>
    static class FormDriver
    {
        public static FormOld ShowForm()
        {
            FormOld form = new FormOld();
            form.Show();
            Pump(300);
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Lets timers and posted events run for the given time.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Raises an event the way the control itself does, through its protected On method.
        /// </summary>
        public static void Raise(Control control, string eventName, EventArgs e)
        {
            control.GetType().GetMethod("On" + eventName, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { e });
        }

        public static int DarkPixels(Image image, Rectangle area)
        {
            Bitmap bitmap = new Bitmap(image);
            int count = 0;
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++)
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
                        count++;
            return count;
        }
    }
}
