// The host's part for trying the plug-in: the GDGCS main window loads it with its menu item,
// and the stand-in link to the vehicle takes the vehicle's messages from standard input, one a line.
// Started with "offline" there is no link; with "window" the host shows the plug-in's calibration window instead.
using GDPlugin;
using gdGCS;
using gdGCS.GDMavlink;
using SensorConfigPlugin;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace SensorCalibrationExample
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            if (!args.Contains("offline"))
                MainView.MavConnection = new MAVConnection();

            MainView mainView = MainView.GetInstance();
            Form window = mainView;
            if (args.Contains("window"))
            {
                window = new SensorConfigForm(mainView, Path.GetDirectoryName(typeof(SensorConfig).Assembly.Location));
                if (window.IsDisposed)
                    return;
            }
            else
            {
                IPlugin plugin = new SensorConfig();
                string[] menuPath = plugin.MenuPath.Split('/');
                var menu = new ToolStripMenuItem(menuPath[0]);
                menu.DropDownItems.Add(menuPath[1], (Image)plugin.Icon, (s, e) => plugin.Run());
                mainView.MainMenuStrip.Items.Add(menu);
            }

            window.Shown += (s, e) => new Thread(() => ReadVehicle(window)) { IsBackground = true }.Start();
            Application.Run(window);
        }

        // hands each line to the link on the window's thread
        private static void ReadVehicle(Form window)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string vehicleLine = line;
                window.BeginInvoke((MethodInvoker)(() => MainView.MavConnection?.ReceiveLine(vehicleLine)));
            }
        }
    }
}
