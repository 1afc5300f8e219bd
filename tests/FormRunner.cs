using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BraviLia.Tests
{
    /// <summary>
    /// Runs a form in Application.Run and one step per timer tick, so that focus changes, SendKeys
    /// and mouse clicks are processed between the steps; rethrows the first failed step.
    /// </summary>
    internal static class FormRunner
    {
        public static void Run(Form form, params Action[] steps)
        {
            ExceptionDispatchInfo failure = null;
            int next = 0;
            using (form)
            using (Timer timer = new Timer { Interval = 400 })
            {
                timer.Tick += delegate
                {
                    try
                    {
                        steps[next++]();
                    }
                    catch (Exception e)
                    {
                        failure = ExceptionDispatchInfo.Capture(e);
                        next = steps.Length;
                    }
                    if (next == steps.Length)
                    {
                        timer.Stop();
                        form.Close();
                    }
                };
                form.Shown += delegate { form.Activate(); timer.Start(); };
                Application.Run(form);
            }
            if (failure != null)
                failure.Throw();
        }

        /// <summary>Types, presses keys or clicks as a user does, through xdotool.</summary>
        public static void User(string xdotoolArguments)
        {
            Process.Start("xdotool", xdotoolArguments).WaitForExit();
        }

        public static void Click(Control control, Point point)
        {
            Point screen = control.PointToScreen(point);
            User("mousemove " + screen.X + " " + screen.Y + " click 1");
        }
    }
}
