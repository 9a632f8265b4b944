/*
 * Drives the sensor configuration window through xUnit facts, each running inside Ui.Run. Each
 * fact connects a link, opens the window and, in most facts, starts a calibration through
 * Calibrate. It then feeds lines in through the link's ReceiveLine and reads the outcome back from
 * named controls and from the Sent command log. Connect has to come before opening, because the
 * first fact expects an error box and a disposed window once MavConnection is null.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static SensorConfigPlugin.Tests.Ui;

namespace SensorConfigPlugin.Tests
{
    // the calibration window with tabs that the host creates with its IPluginInterface
    public class WindowTests
    {
        /// <summary>
        /// Show is skipped when the constructor has already disposed the window, as in the
        /// no-connection case, so the caller still gets the instance back to inspect.
        /// </summary>
        private static SensorConfigForm OpenWindow()
        {
            var window = new SensorConfigForm(gdGCS.MainView.GetInstance(), ".");
            if (!window.IsDisposed)
                window.Show();
            Wait(50);
            return window;
        }

        private static SensorConfigForm Calibrate(int tab, string calibrateButton)
        {
            var window = OpenWindow();
            // The tab is selected before the click so the named button sits on the visible tab;
            // the facts use 0 for the accelerometer, 1 for the compass and 2 for airspeed.
            Find<TabControl>(window, "navigationTabControl").SelectedIndex = tab;
            Click(window, calibrateButton);
            return window;
        }

        [Fact]
        public void Opens_OnTheAccelerometerTab_OrNotWithoutConnection()
        {
            Ui.Run(() =>
            {
                Connect();
                var window = OpenWindow();
                Assert.Equal("Accelerometer", Find<TabControl>(window, "navigationTabControl").SelectedTab.Text);
                Assert.StartsWith("Select the calibration you want to perform.", Text(window, "guideInfoBox"));
                Assert.All(new[] { "sb_top", "sb_bottom", "sb_left", "sb_right", "sb_up", "sb_down" },
                    p => Assert.True(Find<PictureBox>(window, p).Visible));
                int pictureWidth = Find<PictureBox>(window, "sb_top").Width;
                // Widening the form by 100 has to widen sb_top by exactly 100, so the picture is
                // expected to stretch with the window.
                window.Width += 100;
                Assert.Equal(pictureWidth + 100, Find<PictureBox>(window, "sb_top").Width);
                window.Close();

                // Clearing the connection takes the error path; ErrorBoxOf returns the shown
                // message, and the assignment keeps the disposed window for the next check.
                gdGCS.MainView.MavConnection = null;
                Assert.Equal("No connection between GCS and UAV. Please connect first.", ErrorBoxOf(() => window = OpenWindow()));
                Assert.True(window.IsDisposed);
            });
        }

        [Fact]
        public void Accelerometer_ColoursTheSides_AndStopSendsTheCancel()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var window = Calibrate(0, "accelCalibrateButton");
                // The start commands for the three sensors differ only in which parameter is
                // non-zero, while Stop is expected to send all seven as zero.
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 0 0 0 0 1 0 0", Sent.ToString());
                link.ReceiveLine("ack");
                link.ReceiveLine("[cal] pending: front back left right up down");
                link.ReceiveLine("[cal] front orientation detected");
                // A "front" line colours sb_down, while the compass fact's "down" line colours
                // sb_top, so the side names do not map to pictures of the same name.
                Assert.Equal(Color.DarkOrange, Find<PictureBox>(window, "sb_down").BackColor);
                Assert.Equal("front orientation detected", Text(window, "guideInfoBox"));
                link.ReceiveLine("[cal] front side done");
                // The green colour is checked only after 1.5 s, so the change from orange is not
                // expected to be immediate.
                Wait(1500);
                Assert.Equal(Color.DarkGreen, Find<PictureBox>(window, "sb_down").BackColor);

                Click(window, "accelStopButton");
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 0 0 0 0 0 0 0", Sent.ToString());
                Assert.True(Find<Button>(window, "accelCalibrateButton").Enabled);
                window.Close();
            });
        }

        [Fact]
        public void Compass_SendsItsCommand_AndStopSendsTheCancel()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var window = Calibrate(1, "compassCalibrateButton");
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 0 1 0 0 0 0 0", Sent.ToString());
                link.ReceiveLine("[cal] down orientation detected");
                Assert.Equal(Color.DarkOrange, Find<PictureBox>(window, "sb_top").BackColor);

                Click(window, "compassStopButton");
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 0 0 0 0 0 0 0", Sent.ToString());
                Assert.True(Find<Button>(window, "compassCalibrateButton").Enabled);
                window.Close();
            });
        }

        [Fact]
        public void Airspeed_GivesItsTexts_AndStopCancelsOnce()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var window = Calibrate(2, "airspeedCalibrateButton");
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 0 0 0 0 0 2 0", Sent.ToString());
                // The number inside the angle brackets of the progress line appears as the
                // percentage in the guide text.
                link.ReceiveLine("[cal] progress <20%>");
                Assert.Equal("Measuring the zero, keep the sensor sheltered: 20 %", Text(window, "guideInfoBox"));

                Click(window, "airspeedStopButton");
                Assert.Equal("Calibration cancelled. Nothing was changed.", Text(window, "guideInfoBox"));
                // Exactly one all-zero command must be present after Stop, so the stop path sends
                // a single cancel.
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(Sent.ToString(), " 0 0 0 0 0 0 0"));
                window.Close();
            });
        }

        [Fact]
        public void WhileCalibrating_TabsAndCalibrateAreLocked_StopIsFree()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var window = Calibrate(0, "accelCalibrateButton");
                var tabs = Find<TabControl>(window, "navigationTabControl");
                // While a run is active, the tab change is expected to snap back to 0, and only
                // Stop stays usable.
                tabs.SelectedIndex = 1;
                Assert.Equal(0, tabs.SelectedIndex);
                Assert.False(Find<Button>(window, "accelCalibrateButton").Enabled);
                Assert.True(Find<Button>(window, "accelStopButton").Enabled);

                // A failure line ends the run like completion does, so the tabs unlock and the
                // compass tab opens with Calibrate enabled and Stop disabled.
                link.ReceiveLine("[cal] calibration failed");
                tabs.SelectedIndex = 1;
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.True(Find<Button>(window, "compassCalibrateButton").Enabled);
                Assert.False(Find<Button>(window, "compassStopButton").Enabled);
                window.Close();
            });
        }

        [Fact]
        public void Closing_StopsTheRunningCalibration()
        {
            Ui.Run(() =>
            {
                Connect();
                var window = Calibrate(2, "airspeedCalibrateButton");
                // Closing mid-run must send the all-zero cancel by itself, without Stop being
                // clicked.
                window.Close();
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 0 0 0 0 0 0 0", Sent.ToString());
            });
        }

        [Fact]
        public void Calibrate_RefusesWhileArmed_AndSendsNothing()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                // After the "armed" line the click must show an error and send no command at all,
                // yet Calibrate still returns the open window, which is closed at the end.
                link.ReceiveLine("armed");
                SensorConfigForm window = null;
                Assert.Equal("UAV is armed. Please land and disarm.", ErrorBoxOf(() => window = Calibrate(0, "accelCalibrateButton")));
                Assert.DoesNotContain("COMMAND_LONG", Sent.ToString());
                window.Close();
            });
        }
    }
}
