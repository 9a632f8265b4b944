// Stand-in for the GDGCS ground control station, the host program that loads this plug-in:
// its plug-in interfaces, its main window with a menu and a dock panel, and its speech engine.
using DarkUI.Docking;
using gdGCS.GDMavlink;
using gdGCS.GDPlugins;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GDPlugin
{
    public interface IPlugin
    {
        string Name { get; }

        string InsertAfter { get; }

        string MenuPath { get; }

        string gcsVersion { get; }

        object Icon { get; }

        bool isWidget { get; }

        bool isLicenseValidated { get; set; }

        DarkToolWindow pluginUI { get; set; }

        void Run();

        void RunOnClose();

        void RunOnStart();
    }
}

namespace gdGCS.GDPlugins
{
    public interface IPluginInterface
    {
    }
}

namespace gdGCS
{
    // the main window: a menu strip on top, documents docked below it
    public class MainView : Form, IPluginInterface
    {
        private static MainView instance;

        private readonly DarkDockPanel dockPanel = new DarkDockPanel { Dock = DockStyle.Fill };

        private MainView()
        {
            Text = "GDGCS";
            ClientSize = new Size(1200, 760);
            BackColor = DarkUI.Config.Colors.GreyBackground;
            MainMenuStrip = new MenuStrip();
            Controls.Add(dockPanel);
            Controls.Add(MainMenuStrip);
        }

        // the link to the vehicle, null while not connected
        public static MAVConnection MavConnection { get; set; }

        public bool IsConnected => MavConnection != null;

        public static MainView GetInstance()
        {
            return instance ?? (instance = new MainView());
        }

        public void CreateActivateDocument(DarkDocument document, string name)
        {
            document.Name = name;
            dockPanel.AddContent(document);
        }
    }
}

namespace SpeechEngine
{
    // prints what would be spoken
    public class SpeechEngine
    {
        private static SpeechEngine instance;

        public static SpeechEngine GetInstance()
        {
            return instance ?? (instance = new SpeechEngine());
        }

        public void Say(string text)
        {
            Console.WriteLine("SAY " + text.TrimEnd('\0'));
        }

        public void SayCritical(string text)
        {
            Console.WriteLine("SAY CRITICAL " + text.TrimEnd('\0'));
        }
    }
}
