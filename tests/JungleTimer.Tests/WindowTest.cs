using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

// --- the tests share the working folder and the X server's pointer and keyboard
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JungleTimer.Tests
{
    // --- each test runs in a fresh working folder and works the windows as a user does, through xdotool
    public abstract class WindowTest
    {
        protected WindowTest()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        protected static T Open<T>(T form) where T : Form
        {
            form.Show();
            Pump(300);
            return form;
        }

        // --- moves the pointer over the control, then clicks ("click", "1") or presses keys ("key", "F5")
        protected static void Xdo(Control control, params string[] action)
        {
            Point center = control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
            ProcessStartInfo xdotool = new ProcessStartInfo("xdotool", "mousemove " + center.X + " " + center.Y + " " + string.Join(" ", action));
            xdotool.UseShellExecute = false;
            Process.Start(xdotool).WaitForExit();
            Pump(300);
        }

        // --- lets the windows handle what is pending
        protected static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        protected static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }
    }
}
