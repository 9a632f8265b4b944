/*
 * Hosts the calibration window. Each Calibrate button creates a new accelerometer, compass or
 * airspeed calibration object, passes this form as its parent and starts it. The Stop buttons and
 * window closing call StopCalibrate on whichever object is active. The calibration objects call
 * back through ToggleControls, HighlightOrientationImage, ResetHighlighOrientationImages and
 * UpdateGuideInfo. The picture and text updates are marshalled onto the UI thread with Invoke.
 */
using DarkUI.Config;
using DarkUI.Forms;
using gdGCS;
using gdGCS.GDMavlink;
using gdGCS.GDPlugins;
using MavLinkNet;
using SensorConfigPlugin.Calibration;
using SpeechEngine;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ORIENTATION_INFO = SensorConfigPlugin.SensorConfigUI.ORIENTATION_INFO;

namespace SensorConfigPlugin
{
    public partial class SensorConfigForm : DarkForm, ICalibrationParent
    {
        private IPluginInterface pluginInterface;
        private string pluginPath;
        /// <summary>
        /// Holds the last calibration started, of any kind. It stays set after that run ends, and
        /// every Stop button acts on it.
        /// </summary>
        private ICalibration activeCalibration;

        public SensorConfigForm(IPluginInterface pluginInterface, string pluginPath)
        {
            InitializeComponent();

            // Without a connection, the form disposes itself and returns before the fields and
            // handlers below are set.
            if ( MainView.GetInstance().IsConnected == false)
            {
                DarkMessageBox.ShowError("No connection between GCS and UAV. Please connect first.",
                    "Communication error");
                Dispose();
                Thread.Sleep( 50 );
                return;
            }

            this.pluginInterface = pluginInterface;
            this.pluginPath = pluginPath;

            this.FormClosing += SensorConfigForm_FormClosing;
            // the tabs are locked while a calibration runs; a disabled tab control would lock its Stop buttons too
            this.navigationTabControl.Selecting += (s, e) => e.Cancel = !this.accelCalibrateButton.Enabled;

            this.Icon = Icon.FromHandle(Properties.Resources.sensor_calibration.GetHicon());
            this.BackColor = this.ForeColor = this.TransparencyKey = DarkUI.Config.Colors.BlueBackground;

            // Places the caret just before the last character of the initial guide text.
            if (this.guideInfoBox.TextLength > 0)
                this.guideInfoBox.SelectionStart = this.guideInfoBox.Text.Length - 1;
        }

        private void accelCalibrateButton_Click(object sender, EventArgs e)
        {
            // Each click creates a new object, and the previous one is not stopped here. During a
            // run, however, ToggleControls keeps every Calibrate button disabled.
            this.activeCalibration = new AccellCalibration(this);
            this.activeCalibration.DoCalibrate();
        }

        private void accelStopButton_Click(object sender, EventArgs e)
        {
            if (this.activeCalibration == null)
                return;

            // Stops the local run first, so the handler is already unhooked when the command with
            // all seven parameters at zero is sent.
            this.activeCalibration.StopCalibrate();
            MainView.MavConnection.DoCommandFast(MavCmd.MAV_CMD_PREFLIGHT_CALIBRATION,
                0, 0, 0, 0, 0, 0, 0); // cancel calibration
        }

        private void compassCalibrateButton_Click(object sender, EventArgs e)
        {
            this.activeCalibration = new CompassCalibration(this);
            this.activeCalibration.DoCalibrate();
        }

        private void compassStopButton_Click(object sender, EventArgs e)
        {
            if (this.activeCalibration == null)
                return;

            this.activeCalibration.StopCalibrate();
            MainView.MavConnection.DoCommandFast(MavCmd.MAV_CMD_PREFLIGHT_CALIBRATION,
                0, 0, 0, 0, 0, 0, 0); // cancel compass calibration
        }

        private void airspeedCalibrateButton_Click(object sender, EventArgs e)
        {
            this.activeCalibration = new AirspeedCalibration(this);
            this.activeCalibration.DoCalibrate();
        }

        private void airspeedStopButton_Click(object sender, EventArgs e)
        {
            if (this.activeCalibration == null)
                return;

            // Unlike the other two Stop buttons, this one sends no command to the vehicle.
            this.activeCalibration.StopCalibrate();
        }

        // shows whether a calibration is running, the buttons and the tabs are locked
        public void ToggleControls(bool startedCalibration)
        {
            // The tab-switch lambda in the constructor reads accelCalibrateButton.Enabled, so this
            // call also decides whether the tabs can be changed.
            this.accelCalibrateButton.Enabled = !startedCalibration;
            this.accelStopButton.Enabled = startedCalibration;
            this.compassCalibrateButton.Enabled = !startedCalibration;
            this.compassStopButton.Enabled = startedCalibration;
            this.airspeedCalibrateButton.Enabled = !startedCalibration;
            this.airspeedStopButton.Enabled = startedCalibration;
        }

        // sets the picture of one side to the given colour
        public void HighlightOrientationImage(ORIENTATION_INFO state, Color? color)
        {
            // An unmatched value leaves the box null, and nothing is painted.
            PictureBox colorBox = null;
            switch (state)
            {
                case ORIENTATION_INFO.DOWN:
                    colorBox = this.sb_down;
                    break;
                case ORIENTATION_INFO.UP:
                    colorBox = this.sb_up;
                    break;
                case ORIENTATION_INFO.LEFT:
                    colorBox = this.sb_left;
                    break;
                case ORIENTATION_INFO.RIGHT:
                    colorBox = this.sb_right;
                    break;
                case ORIENTATION_INFO.TOP:
                    colorBox = this.sb_top;
                    break;
                case ORIENTATION_INFO.BOTTOM:
                    colorBox = this.sb_bottom;
                    break;
                default:
                    break;
            }

            if (colorBox != null)
            {
                // Invoke runs the change on the control's UI thread and waits for it to finish. A
                // null colour falls back to BlueBackground.
                colorBox.Invoke(new Action(() => colorBox.BackColor = color == null ? 
                    DarkUI.Config.Colors.BlueBackground : (Color)color));
            }
        }

        // paints all six pictures grey back again
        public void ResetHighlighOrientationImages()
        {
            HighlightOrientationImage(ORIENTATION_INFO.DOWN, DarkUI.Config.Colors.GreyBackground);
            HighlightOrientationImage(ORIENTATION_INFO.UP, DarkUI.Config.Colors.GreyBackground);
            HighlightOrientationImage(ORIENTATION_INFO.LEFT, DarkUI.Config.Colors.GreyBackground);
            HighlightOrientationImage(ORIENTATION_INFO.RIGHT, DarkUI.Config.Colors.GreyBackground);
            HighlightOrientationImage(ORIENTATION_INFO.TOP, DarkUI.Config.Colors.GreyBackground);
            HighlightOrientationImage(ORIENTATION_INFO.BOTTOM, DarkUI.Config.Colors.GreyBackground);
        }

        // writes a text in the guide box, also works from background threads
        public void UpdateGuideInfo(string text)
        {
            // Replaces the whole text rather than appending to it, so only the latest message is
            // visible.
            this.Invoke(new Action(() => this.guideInfoBox.Text = text));
        }

        // stops a running calibration when the window closes
        private void SensorConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the local run is stopped on close; no cancel command is sent to the vehicle.
            if (this.activeCalibration != null)
                this.activeCalibration.StopCalibrate();
        }

        // releases what the window holds
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the container created with the form's fields.
            this.components.Dispose();
        }
    }
}
