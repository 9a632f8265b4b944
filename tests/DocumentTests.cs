/*
 * Drives the calibration document end to end through the host's main window. Each test connects a
 * fresh vehicle link, opens the document with RunPlugin, presses its buttons by name and feeds
 * vehicle lines through MAVConnection.ReceiveLine. It then checks label texts, picture colours,
 * the commands and speech written to Sent, and whether the buttons are free again. Every body runs
 * inside Ui.Run on the window thread: effects asserted right after a call are expected at once,
 * and those asserted after Wait(1500) are left to the window's timers.
 */
using DarkUI.Config;
using SensorConfigPlugin.Calibration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SensorConfigPlugin.Tests.Ui;

namespace SensorConfigPlugin.Tests
{
    // the "SensorConfigUI" document that the plug-in's Run() opens in the host
    public class DocumentTests
    {
        /// <summary>
        /// A "[cal] pending" status line that names all six sides; the compass test expects a
        /// repeat of it to turn a highlighted picture back to the grey background.
        /// </summary>
        private const string Sides = "[cal] pending: front back left right up down";

        /// <summary>
        /// Names of the six orientation pictures, used for the visibility and all-green checks;
        /// only their membership matters, except in the gyroscope check, which expects just the
        /// first.
        /// </summary>
        private static readonly string[] Pictures =
            { "InfoPicture_Top", "InfoPicture_Bottom", "InfoPicture_Left", "InfoPicture_Right", "InfoPicture_Up", "InfoPicture_Down" };

        /// <summary>
        /// The tests read state from BackColor: DarkOrange while a side or step is in progress,
        /// DarkGreen once done, DarkRed on failure and the grey background when cleared.
        /// </summary>
        private static Color Picture(Control document, string name)
        {
            return Find<PictureBox>(document, name).BackColor;
        }

        /// <summary>
        /// Taken as "no calibration running": the document is expected to disable both buttons
        /// while one runs and to enable them again when it ends, fails or is cancelled.
        /// </summary>
        private static bool CalibrateIsFree(Control document)
        {
            return Find<Button>(document, "BTN_Calibrate").Enabled && Find<Button>(document, "BTN_CompasConfig").Enabled;
        }

        /// <summary>
        /// Opens a fresh document, picks the mode and presses Calibrate, which either sends the
        /// calibration command or refuses; the caller answers with an ack line.
        /// </summary>
        private static Control Calibrate(string modeButton)
        {
            var document = RunPlugin();
            Click(document, modeButton);
            Click(document, "BTN_Calibrate");
            return document;
        }

        [Fact]
        public void Run_OpensTheDocumentWithCompassSelected_OrTheErrorBoxWithoutConnection()
        {
            Ui.Run(() =>
            {
                // The link must exist before Run, or the plug-in shows the error box and opens
                // nothing.
                Connect();
                var document = RunPlugin();
                Assert.NotNull(document.DockPanel);
                Assert.Equal("COMPASS CALIBRATION", Text(document, "LB_ConfigMode"));

                // Clearing the static link makes the host report no connection; RunPlugin closes
                // the earlier document first, so a null result shows the second Run opened none.
                gdGCS.MainView.MavConnection = null;
                string error = ErrorBoxOf(() => document = RunPlugin());
                Assert.Equal("No connection between GCS and UAV. Please connect first.", error);
                Assert.Null(document);
            });
        }

        [Fact]
        public void ModeButtons_SetHeadingPicturesAndGuide_AndAirspeedShowsTheLiveReading()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var document = RunPlugin();

                // Gyroscope mode is expected to show only the top picture, and accelerometer mode
                // all six.
                Click(document, "BTN_GyroscopeConfig");
                Assert.Equal("GYROSCOPE CALIBRATION", Text(document, "LB_ConfigMode"));
                Assert.Equal(new[] { "InfoPicture_Top" }, Pictures.Where(p => Find<PictureBox>(document, p).Visible));

                Click(document, "BTN_AccellConfig");
                Assert.Equal("ACCELLEROMETER CALIBRATION", Text(document, "LB_ConfigMode"));
                Assert.All(Pictures, p => Assert.True(Find<PictureBox>(document, p).Visible));
                Assert.StartsWith("Calibration tool may ask you", Text(document, "LB_Information"));

                Click(document, "BTN_AirspeedConfig");
                // Until a VFR_HUD arrives the reading says "no data"; the airspeed line marks
                // VfrHud valid and sets VehicleAirSpeed, and Wait gives the refresh time to show
                // 3.4 m/s.
                Assert.Equal("AIRSPEED CALIBRATION - reading now: no data", Text(document, "LB_ConfigMode"));
                Assert.Equal(AirspeedCalibration.TextBeforeStart, Text(document, "LB_Information"));
                link.ReceiveLine("airspeed 3.4");
                Wait(1500);
                Assert.Equal("AIRSPEED CALIBRATION - reading now: 3.4 m/s", Text(document, "LB_ConfigMode"));

                // After leaving airspeed mode, the title must stay plain even as new readings
                // arrive.
                Click(document, "BTN_LevelConfig");
                link.ReceiveLine("airspeed 5");
                Wait(1500);
                Assert.Equal("LEVEL HORIZON", Text(document, "LB_ConfigMode"));
            });
        }

        [Fact]
        public void Compass_FollowsTheVehicleSideBySide_UntilItEnds()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var document = Calibrate("BTN_CompasConfig");
                // "ack 2" answers the last sent command with MAV_RESULT_DENIED; compass reports
                // the start as failed and frees the buttons.
                link.ReceiveLine("ack 2");
                Assert.Equal("Calibration failed to start", Text(document, "LB_Information"));
                Assert.True(CalibrateIsFree(document));

                Click(document, "BTN_Calibrate");
                // Compass is told apart by a 1 in the second of the seven parameters; Sent holds
                // every line printed since Connect.
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 0 1 0 0 0 0 0", Sent.ToString());
                Assert.Equal("Calibration message send...", Text(document, "LB_Information"));
                Assert.False(CalibrateIsFree(document));

                // A bare "ack" means MAV_RESULT_ACCEPTED.
                link.ReceiveLine("ack");
                Assert.Equal("Calibration started...", Text(document, "LB_Information"));

                link.ReceiveLine(Sides);
                // Here the detected "down" side is expected on InfoPicture_Top, with a spoken
                // prompt to rotate.
                link.ReceiveLine("[cal] down orientation detected");
                Assert.Equal(Color.DarkOrange, Picture(document, "InfoPicture_Top"));
                Assert.Contains("SAY rotate", Sent.ToString());
                link.ReceiveLine(Sides);
                Assert.Equal(Colors.GreyBackground, Picture(document, "InfoPicture_Top"));
                // A finished side turns green once the timer has run, and only that side's picture
                // does.
                link.ReceiveLine("[cal] down side done");
                Wait(1500);
                Assert.Equal(Color.DarkGreen, Picture(document, "InfoPicture_Top"));
                Assert.NotEqual(Color.DarkGreen, Picture(document, "InfoPicture_Down"));

                // A failure status ends the run: the buttons are freed and the failure is spoken
                // as critical.
                link.ReceiveLine("[cal] calibration failed");
                Assert.True(CalibrateIsFree(document));
                Assert.Contains("SAY CRITICAL calibration failed", Sent.ToString());
            });
        }

        [Fact]
        public void Gyroscope_StartsOnTheAck_AndTurnsGreenWhenDone()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var document = Calibrate("BTN_GyroscopeConfig");
                // "ack 4" is MAV_RESULT_FAILED; the gyroscope reports a failed calibration with a
                // red top picture, while compass and accelerometer say it failed to start.
                link.ReceiveLine("ack 4");
                Assert.Equal("Calibration failed.", Text(document, "LB_Information"));
                Assert.Equal(Color.DarkRed, Picture(document, "InfoPicture_Top"));
                Assert.True(CalibrateIsFree(document));

                Click(document, "BTN_Calibrate");
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 1 0 0 0 0 0 0", Sent.ToString());
                Assert.False(CalibrateIsFree(document));

                link.ReceiveLine("ack");
                Assert.Equal("Calibration started...", Text(document, "LB_Information"));
                // For the gyroscope the accept alone turns the top picture orange, with no side
                // lines needed.
                Assert.Equal(Color.DarkOrange, Picture(document, "InfoPicture_Top"));

                // The done status, without its "[cal] " prefix, becomes the guide text.
                link.ReceiveLine("[cal] calibration done: gyro");
                Assert.Equal(Color.DarkGreen, Picture(document, "InfoPicture_Top"));
                Assert.Equal("calibration done: gyro", Text(document, "LB_Information"));
                Assert.True(CalibrateIsFree(document));
            });
        }

        [Fact]
        public void Accelerometer_FinishesOnceAllSixSidesAreDone()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var document = Calibrate("BTN_AccellConfig");
                link.ReceiveLine("ack 4");
                Assert.Equal("Calibration failed to start", Text(document, "LB_Information"));
                Assert.True(CalibrateIsFree(document));

                Click(document, "BTN_Calibrate");
                // Accelerometer puts a 1 in the fifth parameter.
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 0 0 0 0 1 0 0", Sent.ToString());
                link.ReceiveLine("ack");
                link.ReceiveLine(Sides);
                // Here "front" is expected on InfoPicture_Down, with a spoken prompt to hold
                // still.
                link.ReceiveLine("[cal] front orientation detected");
                Assert.Equal(Color.DarkOrange, Picture(document, "InfoPicture_Down"));
                Assert.Contains("SAY hold still", Sent.ToString());

                // Five of six sides done must keep the run going, with the top picture not yet
                // green.
                foreach (string side in new[] { "front", "back", "left", "right", "up" })
                    link.ReceiveLine("[cal] " + side + " side done");
                Wait(1500);
                Assert.False(CalibrateIsFree(document));
                Assert.NotEqual(Color.DarkGreen, Picture(document, "InfoPicture_Top"));

                // The sixth side completes it: all pictures green, reboot advice shown, buttons
                // free.
                link.ReceiveLine("[cal] down side done");
                Wait(1500);
                Assert.All(Pictures, p => Assert.Equal(Color.DarkGreen, Picture(document, p)));
                Assert.Equal("Calibration finished. please reboot autopilot.", Text(document, "LB_Information"));
                Assert.True(CalibrateIsFree(document));
            });
        }

        [Fact]
        public void Level_SucceedsOnlyWhenTheVehicleAccepts()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var document = Calibrate("BTN_LevelConfig");
                // Level puts a 2 in the fifth parameter and shows its guide as soon as the command
                // is sent, before any ack.
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 0 0 0 0 2 0 0", Sent.ToString());
                Assert.Equal("Please level UAV and hold still...", Text(document, "LB_Information"));
                link.ReceiveLine("ack 2");
                // A refusal names the MavResult in the text and turns the top picture red; a later
                // accept turns it green.
                Assert.Equal("Calibration failed (MAV_RESULT_DENIED).", Text(document, "LB_Information"));
                Assert.Equal(Color.DarkRed, Picture(document, "InfoPicture_Top"));

                Click(document, "BTN_Calibrate");
                link.ReceiveLine("ack");
                Assert.Equal("Calibration succesfull.", Text(document, "LB_Information"));
                Assert.Equal(Color.DarkGreen, Picture(document, "InfoPicture_Top"));
            });
        }

        [Fact]
        public void Airspeed_GuidesThroughZeroAndBlowing_UntilDone()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var document = Calibrate("BTN_AirspeedConfig");
                // Airspeed is sent with a 2 in the sixth parameter.
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 0 0 0 0 0 2 0", Sent.ToString());
                // "ack 5" is MAV_RESULT_IN_PROGRESS; the calibration is expected to keep running
                // on it.
                link.ReceiveLine("ack 5");

                // The progress percent shows only until an offset arrives; a later progress line
                // must not replace the measured zero.
                link.ReceiveLine("[cal] progress <40%>");
                Assert.Equal("Measuring the zero, keep the sensor sheltered: 40 %", Text(document, "LB_Information"));
                link.ReceiveLine("[cal] Offset of 12 Pascal");
                Assert.Equal("The zero of 12 Pa is measured and stored.", Text(document, "LB_Information"));
                link.ReceiveLine("[cal] progress <80%>");
                Assert.Equal("The zero of 12 Pa is measured and stored.", Text(document, "LB_Information"));
                link.ReceiveLine("[cal] Blow into front of airspeed sensor");
                Assert.Equal("Now blow briefly into the front hole of the sensor, without touching it.", Text(document, "LB_Information"));
                Assert.False(CalibrateIsFree(document));

                // The done text repeats the zero that was stored.
                link.ReceiveLine("[cal] calibration done");
                Assert.StartsWith("Calibration done. The zero of 12 Pa is stored", Text(document, "LB_Information"));
                Assert.Equal(Color.DarkGreen, Picture(document, "InfoPicture_Top"));
                Assert.True(CalibrateIsFree(document));
            });
        }

        [Fact]
        public void Airspeed_TellsWhyItFailed_AndWhereTheZeroStands()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var document = Calibrate("BTN_AirspeedConfig");
                // Each failure text tells what stayed stored. A failed ack means nothing changed,
                // and a failure before any offset means no pressure data. After an offset of -3 Pa
                // the zero is kept, and after negative pressure it is cleared. Each Calibrate
                // click starts a new attempt, so an earlier attempt's offset must not reach the
                // next text.
                link.ReceiveLine("ack 4");
                Assert.Equal("The UAV did not start the calibration (MAV_RESULT_FAILED). Nothing was changed.", Text(document, "LB_Information"));
                Assert.Equal(Color.DarkRed, Picture(document, "InfoPicture_Top"));
                Assert.True(CalibrateIsFree(document));

                Click(document, "BTN_Calibrate");
                link.ReceiveLine("[cal] calibration failed");
                Assert.StartsWith("Calibration failed: no pressure data", Text(document, "LB_Information"));
                Assert.EndsWith("Nothing was changed.", Text(document, "LB_Information"));

                Click(document, "BTN_Calibrate");
                link.ReceiveLine("[cal] Offset of -3 Pascal");
                link.ReceiveLine("[cal] calibration failed");
                Assert.Equal("Calibration failed: no air pressure seen when blowing.\n" +
                    "The zero of -3 Pa stays stored, the direction of the ports was not checked.", Text(document, "LB_Information"));

                Click(document, "BTN_Calibrate");
                link.ReceiveLine("[cal] Negative pressure, swap ports");
                Assert.Equal("Negative pressure when blowing.", Text(document, "LB_Information"));
                link.ReceiveLine("[cal] calibration failed");
                Assert.StartsWith("Calibration failed: negative pressure when blowing.", Text(document, "LB_Information"));
                Assert.EndsWith("The zero was cleared: calibrate again. If this repeats, do not fly and contact Dranerel.", Text(document, "LB_Information"));
            });
        }

        [Fact]
        public void Cancel_StopsTheCalibration_AndCloseClosesTheDocument()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                var document = Calibrate("BTN_AirspeedConfig");
                // Stop sends the command with all seven parameters zero and frees the buttons.
                Click(document, "BTN_StopCalibration");
                Assert.Contains("COMMAND_LONG MAV_CMD_PREFLIGHT_CALIBRATION 0 0 0 0 0 0 0", Sent.ToString());
                Assert.Equal("Calibration cancelled. Nothing was changed.", Text(document, "LB_Information"));
                Assert.True(CalibrateIsFree(document));

                Click(document, "BTN_CompasConfig");
                Click(document, "BTN_Calibrate");
                Click(document, "BTN_StopCalibration");
                Assert.True(CalibrateIsFree(document));
                // After a stop, orientation lines must no longer highlight pictures.
                link.ReceiveLine("[cal] down orientation detected");
                Assert.NotEqual(Color.DarkOrange, Picture(document, "InfoPicture_Top"));

                // Close undocks the document, leaving both DockPanel and Parent null.
                Click(document, "BTN_Close");
                Assert.Null(((DarkUI.Docking.DarkDocument)document).DockPanel);
                Assert.Null(document.Parent);
            });
        }

        [Fact]
        public void Calibrate_RefusesWhileArmed_OrWithoutHeartbeat_AndSendsNothing()
        {
            Ui.Run(() =>
            {
                var link = Connect();
                // The armed flag is set before the document opens; in compass mode the refusal
                // appears in the guide label, while accelerometer mode shows it in an error box.
                link.ReceiveLine("armed");
                var document = Calibrate("BTN_CompasConfig");
                Assert.StartsWith("UAV is armed. Please land and disarm.", Text(document, "LB_Information"));

                Click(document, "BTN_AccellConfig");
                Assert.Equal("UAV is armed. Please land and disarm.", ErrorBoxOf(() => Click(document, "BTN_Calibrate")));

                // Disarmed but without a valid heartbeat, Calibrate must refuse again;
                // DoesNotContain then shows that none of the refused attempts sent a command.
                link.ReceiveLine("disarmed");
                link.CurrentState.HeartBeat.IsValid = false;
                Click(document, "BTN_Calibrate");
                Assert.Equal("no telemetry connection, can not start calibration", Text(document, "LB_Information"));
                Assert.DoesNotContain("COMMAND_LONG", Sent.ToString());
                Assert.True(CalibrateIsFree(document));
            });
        }
    }
}
