/*
 * Describes a plugin that places a "Sensor calibration" entry under the Settings menu, and its
 * fixed properties give the host its name, menu path, icon and compatible version. Running it
 * opens the calibration document only while the ground station reports a connection to the
 * vehicle, and shows an error box otherwise.
 */
using DarkUI.Docking;
using DarkUI.Forms;
using GDPlugin;
using SensorConfigPlugin.Properties;
using System.Windows.Forms;

namespace SensorConfigPlugin
{
	public class SensorConfig : IPlugin
    {
        public string Name
        {
            get
            {
                return "Sensor calibration";
            }
        }

        public string InsertAfter
        {
            get
            {
                return ""; // Name of the editor after which this plugin needs to be added.
            }
        }

        public string MenuPath
        {
            get
            {
                return "Settings/Sensor calibration";
            }
        }

        public string gcsVersion
        {
            get
            {
                return "1.5.0.x"; // Package version of GDGCS that this plugin is compatible with
            }
        }

        /// <summary>
        /// Loaded from the project's resources once, when the plugin object is created.
        /// </summary>
        public object Icon { get; } = Resources.sensor_calibration;

        public bool isWidget
        {
            get
            {
                return false;
            }
        }

        public bool isLicenseValidated
        {
            get;
            set;
        }


        public DarkToolWindow pluginUI { get; set; }


        //Just runs the plugin
        public void Run()
        {
            // Each run builds a new SensorConfigUI and hands it to the main view under the key
            // "SensorConfigUI".
            if (gdGCS.MainView.GetInstance().IsConnected == true)
            {
                gdGCS.MainView.GetInstance().CreateActivateDocument(new SensorConfigUI(), "SensorConfigUI");
            }
            else
            {
                DarkMessageBox.ShowError("No connection between GCS and UAV. Please connect first.", "Communication error");
                return;
            }
        }

        /// <summary>
        /// Nothing happens on start or close, since both hooks are left empty.
        /// </summary>
        public void RunOnClose()
        {
            
        }

        public void RunOnStart()
        {
            
        }
    }
}
