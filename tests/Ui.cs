/*
 * Hosts the tests in one running MainView on its own STA window thread and gives them helpers that
 * reach controls by name. The static constructor starts the message loop once, and Run marshals
 * each test body onto that thread. All tests share one main window and one static link, so test
 * parallelization is turned off. Connect redirects console output, where commands and speech are
 * printed, into Sent.
 */
using DarkUI.Docking;
using DarkUI.Forms;
using gdGCS;
using gdGCS.GDMavlink;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SensorConfigPlugin.Tests
{
    // runs the tests on one window thread, where the host's main window is shown, as in GDGCS
    internal static class Ui
    {
        private static readonly MainView mainView;

        /// <summary>
        /// Blocks until the window is shown, so its handle exists for Invoke. ThrowException mode
        /// is set before the window is made, so exceptions from window messages propagate instead
        /// of raising the thread-exception dialog.
        /// </summary>
        static Ui()
        {
            var shown = new ManualResetEvent(false);
            MainView view = null;
            var thread = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                view = MainView.GetInstance();
                view.Shown += (s, e) => shown.Set();
                Application.Run(view);
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne();
            mainView = view;
        }

        public static StringWriter Sent { get; private set; }

        /// <summary>
        /// Invoke blocks until the body ends; an exception is caught on the window thread and
        /// rethrown here with its full text, keeping its stack trace in the result.
        /// </summary>
        public static void Run(Action test)
        {
            Exception failure = null;
            mainView.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    test();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            }));
            if (failure != null)
                throw new Xunit.Sdk.XunitException(failure.ToString());
        }

        // a new link to the stand-in vehicle; what it sends is in Sent
        public static MAVConnection Connect()
        {
            // A new writer for each link, so Sent starts empty in each test.
            Sent = new StringWriter();
            Console.SetOut(Sent);
            return MainView.MavConnection = new MAVConnection();
        }

        // closes the documents of earlier tests, then runs the plug-in as the host's menu item does
        public static DarkDocument RunPlugin()
        {
            // Documents from earlier tests are closed first, because the main window is shared.
            // Wait lets posted messages run before the lookup, which gives null when Run opened no
            // document.
            foreach (var document in mainView.Controls.OfType<DarkDockPanel>().Single().Controls.OfType<DarkDocument>().ToList())
                document.Close();
            new SensorConfig().Run();
            Wait(50);
            return mainView.Controls.Find("SensorConfigUI", true).OfType<DarkDocument>().FirstOrDefault();
        }

        /// <summary>
        /// Searches all nested controls; Single fails the test when the name is missing or
        /// repeated.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static string Text(Control root, string name)
        {
            // Trailing '\0' is trimmed because status texts arrive padded to 50 chars with it.
            return Find<Control>(root, name).Text.TrimEnd('\0');
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        // lets the window's timers run
        public static void Wait(int milliseconds)
        {
            // Tests run inside Invoke on the window thread, so timers tick only while this loop
            // pumps messages.
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // runs the action, closes the error box it shows and gives its text (null where none showed)
        public static string ErrorBoxOf(Action action)
        {
            string text = null;
            // The error box is modal, so action blocks in ShowDialog. The timer still ticks inside
            // the modal loop, reads the single label and closes the box, which lets action return.
            // Disposing the timer stops it from ticking in later tests.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.OfType<DarkMessageBox>().FirstOrDefault();
                if (box == null)
                    return;
                text = box.Controls.OfType<Label>().Single().Text;
                box.Close();
            };
            timer.Start();
            action();
            Wait(300);
            timer.Dispose();
            return text;
        }
    }
}
