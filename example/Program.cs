// The host's part for trying the plug-in: the GDGCS main window loads it with its menu item,
// and the stand-in link to the vehicle takes the vehicle's messages from standard input, one a line.
// Started with "offline" there is no link.
using GDPlugin;
using gdGCS;
using gdGCS.GDMavlink;
using SensorConfigPlugin;
using System;
using System.Drawing;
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
            IPlugin plugin = new SensorConfig();
            string[] menuPath = plugin.MenuPath.Split('/');
            var menu = new ToolStripMenuItem(menuPath[0]);
            menu.DropDownItems.Add(menuPath[1], (Image)plugin.Icon, (s, e) => plugin.Run());
            mainView.MainMenuStrip.Items.Add(menu);

            mainView.Shown += (s, e) => new Thread(() => ReadVehicle(mainView)) { IsBackground = true }.Start();
            Application.Run(mainView);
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
