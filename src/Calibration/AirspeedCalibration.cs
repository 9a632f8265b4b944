/*
 * Runs an airspeed sensor calibration on the connected vehicle and guides the user through it in
 * the parent view. DoCalibrate checks the link and arm state, subscribes to incoming packets and
 * sends the calibration command. From then on the autopilot's "[cal]" status texts drive the guide
 * text and the storedZero and negativePressure flags. Every way out, whether a refused command, a
 * cancel, or a success or failure text, ends in FinishCalibration, which unsubscribes and restores
 * the controls once.
 */
using gdGCS;
using gdGCS.GDMavlink;
using MavLinkNet;
using SpeechEngine;
using System;
using System.Drawing;
using System.Text.RegularExpressions;

namespace SensorConfigPlugin.Calibration
{
    public class AirspeedCalibration : ICalibration
    {
        public const string TextBeforeStart =
            "Keep all air movement away from the airspeed sensor: indoors, or with a loose " +
            "cover or a cupped hand, without touching or blocking its holes.\n" +
            "A reading below 2 m/s is correct and needs no calibration. " +
            "Otherwise click Calibrate and keep the sensor sheltered until you are asked to blow.";
        private const string TextBlow = "Now blow briefly into the front hole of the sensor, without touching it.";

        private readonly ICalibrationParent parentReference;

        /// <summary>
        /// Kept from DoCalibrate so that FinishCalibration unsubscribes from the same connection it
        /// subscribed to, even if MainView.MavConnection changes later.
        /// </summary>
        private gdGCS.GDMavlink.MAVConnection connection;

        // is the calibration command running
        private bool calibrationRunning;

        // zero offset stored by the autopilot, null while measuring
        private string storedZero;

        // negative pressure was seen when blowing, that clears the zero in the autopilot
        private bool negativePressure;

        public AirspeedCalibration(ICalibrationParent parent)
        {
            this.parentReference = parent;
        }

        /// <summary>
        /// The checks run in order: missing parent, no link, then armed vehicle; each returns
        /// before anything is subscribed or sent.
        /// </summary>
        public void DoCalibrate()
        {
            if (this.parentReference == null)
                return;

            // reset first
            this.parentReference.ResetHighlighOrientationImages();

            if (!MainView.GetInstance().IsConnected)
            {
                this.parentReference.UpdateGuideInfo("No connection between GCS and UAV. Please connect first.");
                return;
            }

            if (MainView.MavConnection.CurrentState.IsVehicleArmed)
            {
                this.parentReference.UpdateGuideInfo("UAV is armed. Please land and disarm.\n" +
                    "Calibration is not allowed");
                return;
            }

            // Subscribing before sending the command means no status text answering it can be
            // missed.
            this.connection = MainView.MavConnection;
            this.connection.OnPacketReceived += this.MAV_OnPacketReceived;
            // Set before the command is sent so that a send failure or a refusing answer can still
            // pass the guard in FinishCalibration and undo the subscription.
            this.calibrationRunning = true;

            this.parentReference.ToggleControls(true);
            this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.TOP, Color.DarkOrange);
            this.parentReference.UpdateGuideInfo("Starting the calibration, keep the sensor sheltered...");

            if (!this.connection.DoCommand(MavCmd.MAV_CMD_PREFLIGHT_CALIBRATION,
                0, 0, 0, 0, 0, 2, 0, 1, this.OnCommandAnswer, false))
            {
                this.FinishCalibration("The calibration command could not be sent. Nothing was changed.", Color.DarkRed);
            }
        }

        public void StopCalibrate()
        {
            // Also ensures connection is set, since it is only assigned when a calibration starts.
            if (!this.calibrationRunning)
                return;

            // Sends the calibration command with every parameter zero and then finishes locally
            // without waiting for any answer; the unsubscribe in FinishCalibration drops later
            // status texts.
            this.connection.DoCommandFast(MavCmd.MAV_CMD_PREFLIGHT_CALIBRATION,
                0, 0, 0, 0, 0, 0, 0);
            this.FinishCalibration("Calibration cancelled. " + this.WhatHappenedToTheZero(), Color.Empty);
        }

        // the COMMAND_ACK, result 0 ACCEPTED / 5 IN_PROGRESS means the calibration runs
        private void OnCommandAnswer(MavResult result)
        {
            // Any other result, such as denied or failed, ends the run in red; accepted or in
            // progress leaves the outcome to the status texts.
            if (result == MavResult.MAV_RESULT_ACCEPTED ||
                result == MavResult.MAV_RESULT_IN_PROGRESS)
            {
                return;
            }

            this.FinishCalibration($"The UAV did not start the calibration ({result}). Nothing was changed.", Color.DarkRed);
        }

        private void MAV_OnPacketReceived(object sender, MavLinkPacketBase e)
        {
            // the autopilot writes all calibration messages as STATUSTEXT with "[cal]" in front and "\0" at the end
            UasStatustext statusText = e.Message as UasStatustext;
            if (statusText == null)
                return;

            string theString = new string(statusText.Text).TrimEnd('\0');
            if (theString.StartsWith("[cal]") == false)
                return;

            theString = theString.Substring("[cal]".Length).Trim();

            // measuring the zero, progress in percent
            if (theString.StartsWith("progress"))
            {
                // Progress is only shown before a zero is stored and without negative pressure, so
                // late progress texts never overwrite the request to blow.
                if (this.storedZero == null && this.negativePressure == false)
                {
                    // The first digit run is the percentage, for example "progress <45>" shows "45
                    // %".
                    this.parentReference.UpdateGuideInfo("Measuring the zero, keep the sensor sheltered: " +
                        Regex.Match(theString, @"\d+").Value + " %");
                }
            }

            // zero measured
            else if (theString.StartsWith("Offset of"))
            {
                // Takes the first integer with its sign, for example "Offset of -12.3 Pa" gives
                // "-12 Pa"; the fraction is dropped.
                this.storedZero = Regex.Match(theString, @"-?\d+").Value + " Pa";
                this.parentReference.UpdateGuideInfo($"The zero of {this.storedZero} is measured and stored.");
            }

            // negative pressure, blower too close, static hole or ports the wrong way round
            else if (theString.Contains("Negative pressure"))
            {
                this.negativePressure = true;
                this.parentReference.UpdateGuideInfo("Negative pressure when blowing.");
            }

            // nothing to show for this message
            else if (theString.StartsWith("Swap static"))
            {
            }

            // waiting for the user to blow into the nose hole
            else if (theString.StartsWith("Blow into front"))
            {
                this.parentReference.UpdateGuideInfo(TextBlow);
            }

            // repeat the request to blow
            else if (theString.StartsWith("Create air pressure"))
            {
                this.parentReference.UpdateGuideInfo(TextBlow + "\n" + theString);
            }

            // success
            else if (theString.StartsWith("calibration done"))
            {
                try
                {
                    // Speech errors are swallowed so the calibration still finishes and the
                    // controls come back.
                    SpeechEngine.SpeechEngine.GetInstance().SayCritical("Airspeed calibration done");
                }
                catch { }

                this.FinishCalibration($"Calibration done. The zero of {this.storedZero} is stored " +
                    $"and the ports are the right way round.\n" +
                    $"With the sensor sheltered the reading should now be below 2 m/s.", Color.DarkGreen);
            }

            else if (theString.StartsWith("calibration cancelled"))
            {
                this.FinishCalibration("Calibration cancelled. " + this.WhatHappenedToTheZero(), Color.Empty);
            }

            else if (theString.StartsWith("calibration failed"))
            {
                this.FinishCalibration($"{this.WhyItFailed()}\n" +
                    $"{this.WhatHappenedToTheZero()}", Color.DarkRed);
            }

            else
            {
                // Unrecognised calibration texts are shown unchanged.
                this.parentReference.UpdateGuideInfo(theString);
            }
        }

        // why it failed
        private string WhyItFailed()
        {
            // Checked in priority order: negative pressure first, then a stored zero meaning the
            // failure came during blowing, otherwise no zero was ever measured.
            if (this.negativePressure)
                return "Calibration failed: negative pressure when blowing. Blown into a static hole, or the ports are reversed.";

            if (this.storedZero != null)
                return "Calibration failed: no air pressure seen when blowing.";

            return "Calibration failed: no pressure data from the airspeed sensor within 30 s. " +
                "A CAN sensor that sends only its own speed has no zero to calibrate.";
        }

        // where the zero stands after this calibration
        private string WhatHappenedToTheZero()
        {
            // Uses the same flag order as WhyItFailed, so both messages describe the same stage.
            if (this.negativePressure)
                return "The zero was cleared: calibrate again. If this repeats, do not fly and contact Dranerel.";

            if (this.storedZero != null)
                return $"The zero of {this.storedZero} stays stored, the direction of the ports was not checked.";

            return "Nothing was changed.";
        }

        // highlight the sensor picture, unsubscribe and show the text, only done once
        private void FinishCalibration(string text, Color pictureColor)
        {
            // Repeated calls, such as a late command answer after a cancel, do nothing, so the
            // handler is removed and the controls toggled only once.
            if (!this.calibrationRunning)
                return;

            this.calibrationRunning = false;
            this.connection.OnPacketReceived -= this.MAV_OnPacketReceived;

            // Color.Empty is passed for cancels, so no result colour is shown.
            this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.TOP, pictureColor);
            this.parentReference.UpdateGuideInfo(text);
            this.parentReference.ToggleControls(false);
        }
    }
}
