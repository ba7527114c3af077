using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

// One Windows Forms message loop serves all tests, one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Genghis.Tests
{
    /// <summary>
    /// Runs the message loop of the test's thread and hosts components in a design surface.
    /// </summary>
    internal static class Ui
    {
        private static Exception failure;

        static Ui()
        {
            // An exception raised while a message is handled is rethrown in the test.
            Application.ThreadException += (sender, e) => failure = e.Exception;
        }

        /// <summary>
        /// Handles messages until done gives true or ms milliseconds have passed; returns done.
        /// </summary>
        public static bool WaitUntil(Func<bool> done, int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
                Exception thrown = failure;
                failure = null;
                if (thrown != null)
                {
                    throw new Exception("Thrown in the message loop", thrown);
                }
            }
            return done();
        }

        /// <summary>
        /// Handles messages for ms milliseconds.
        /// </summary>
        public static void Pump(int ms)
        {
            WaitUntil(() => false, ms);
        }

        /// <summary>
        /// Shows a control on a form of its own.
        /// </summary>
        public static Form Show(Control control)
        {
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(400, 300);
            form.Controls.Add(control);
            form.Show();
            Pump(100);
            return form;
        }

        /// <summary>
        /// A design surface whose host creates the components, as a designer does.
        /// </summary>
        public static IDesignerHost DesignHost()
        {
            DesignSurface surface = new DesignSurface(typeof(Form));
            return (IDesignerHost)surface.GetService(typeof(IDesignerHost));
        }
    }
}
