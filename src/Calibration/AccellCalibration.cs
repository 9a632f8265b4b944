/*
 * Runs one accelerometer calibration on the vehicle and shows its progress through the parent
 * window's six orientation pictures and guide text. DoCalibrate checks the connection and the arm
 * state, sends the preflight calibration command, subscribes to incoming packets and starts a
 * one-second timer. The packet handler reads the command acknowledgement and the vehicle's "[cal]"
 * status texts. From them it marks sides as pending, detected or done in a shared dictionary, and
 * it speaks some of the texts. The timer paints the done sides green and ends the run once no side
 * is left pending. StopCalibrate removes the subscription, stops the timer and unlocks the
 * parent's controls.
 */
using DarkUI.Config;
using DarkUI.Forms;
using gdGCS;
using gdGCS.GDMavlink;
using MavLinkNet;
using SpeechEngine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SensorConfigPlugin.Calibration
{
    public class AccellCalibration :  ICalibration
    {
        /// <summary>
        /// Progress for each side, keyed by the words the vehicle uses in its status texts; true
        /// means the side was reported done. The packet handler writes it and the timer reads it,
        /// both under a lock on this dictionary object.
        /// </summary>
        private Dictionary<string, bool> calibratedSide = new Dictionary<string, bool>();

        private ICalibrationParent parentReference;

        /// <summary>
        /// Set once an accepted or in-progress acknowledgement arrives, so that "Calibration
        /// started..." is shown for the first such acknowledgement only.
        /// </summary>
        private bool calibrationStarted;
        private bool calibrationMessagesend;

        private System.Windows.Forms.Timer calibrationTimer;

        public AccellCalibration(ICalibrationParent parent)
        {
            this.parentReference = parent;
            calibrationStarted = false;
            // A timer exists from construction, so StopCalibrate can unhook and stop it even if
            // DoCalibrate returned before creating the run's own timer.
            this.calibrationTimer = new Timer() { Interval = 1000, Enabled = false };
        }

        /// <summary>
        /// Returns without sending anything in four cases: when there is no connection object, when
        /// the main view reports no connection, when the vehicle is armed, or when there is no
        /// parent. The pictures are reset right after the parent check, so even a refused start
        /// clears earlier highlights.
        /// </summary>
        public void DoCalibrate()
        {
            if (this.parentReference == null)
                return;

            // reset first
            this.parentReference.ResetHighlighOrientationImages();

            if ( MainView.MavConnection == null)
            {
                DarkMessageBox.ShowError("No connection between GCS and UAV. Please connect first.",
                    "Communication error");
                return;
            }

            if (!MainView.GetInstance().IsConnected)
            {
                DarkMessageBox.ShowError("No connection between GCS and UAV. Please connect first.",
                    "Communication error");
                return;
            }

            if ( MainView.MavConnection.CurrentState.IsVehicleArmed)
            {
                DarkMessageBox.ShowError("UAV is armed. Please land and disarm.",
                    "Calibration is not allowed");
                return;
            }

            calibrationStarted = false;
            // Only the fifth of the seven values after the command is 1. In MAVLink's
            // MAV_CMD_PREFLIGHT_CALIBRATION, that parameter selects accelerometer calibration. Any
            // exception from here on ends in StopCalibrate.
            try
            {
                // send command to start accelerometer calibration process
                calibrationMessagesend = MainView.MavConnection.DoCommandFast(MavCmd.MAV_CMD_PREFLIGHT_CALIBRATION,
                    0, 0, 0, 0, 1, 0, 0);

                MainView.MavConnection.OnPacketReceived += MAV_OnPacketReceived;

                this.parentReference.ToggleControls(calibrationMessagesend);
                // All six sides start as not done, so the timer ends the run only after a "side
                // done" text has set every one of them to true.
                this.calibratedSide = new Dictionary<string, bool>()
                {
                    { "front", false },
                    { "back", false },
                    { "down", false },
                    { "up", false },
                    { "left", false },
                    { "right", false }
                };

                this.calibrationTimer = new Timer() { Interval = 1000, Enabled = false };
                this.calibrationTimer.Tick += CalibrationTimer_Tick;
                this.calibrationTimer.Start();

                if (calibrationMessagesend)
                    this.parentReference.UpdateGuideInfo("Calibration message send...");
                else
                {
                    // A failed send ends the run at once: the handler is unhooked, the timer stops
                    // and the controls are unlocked.
                    this.parentReference.UpdateGuideInfo("Calibration failed to start");
                    StopCalibrate();
                }
            }
            catch (Exception)
            {
                StopCalibrate();
            }
        }

        /// <summary>
        /// This method is called by the form's Stop buttons, on form closing, by the timer and by
        /// the packet handler; it sends nothing to the vehicle. Unsubscribing first keeps later
        /// packets from repainting the pictures.
        /// </summary>
        public void StopCalibrate()
        {
            if (MainView.MavConnection != null)
                MainView.MavConnection.OnPacketReceived -= MAV_OnPacketReceived;
            calibrationStarted = false;
            calibrationMessagesend = false;

            parentReference.ToggleControls(calibrationStarted);

            this.calibrationTimer.Tick -= CalibrationTimer_Tick;
            this.calibrationTimer.Stop();
        }

        /// <summary>
        /// Runs once a second on the UI thread. Example: with only "back" and "left" done, the UP
        /// and LEFT pictures turn green and the run goes on, because four sides are still false.
        /// </summary>
        private void CalibrationTimer_Tick(object sender, EventArgs e)
        {
            bool sidePending = false;

            // This uses the same lock as the "side done" write in the handler, so the dictionary
            // is not changed while it is being enumerated.
            lock (calibratedSide)
            {
                foreach ( var side in calibratedSide)
                {
                    if ( side.Value )
                    {
                        // Side words map to pictures as front→DOWN, back→UP, up→BOTTOM, down→TOP,
                        // left→LEFT and right→RIGHT. The pending and detected switches in the
                        // handler use the same mapping, so any change must be made in all three
                        // places.
                        switch(side.Key)
                        {
                            case "front":
                                this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.DOWN, Color.DarkGreen);
                                break;
                            case "back":
                                this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.UP, Color.DarkGreen);
                                break;
                            case "up":
                                this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.BOTTOM, Color.DarkGreen);
                                break;
                            case "down":
                                this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.TOP, Color.DarkGreen);
                                break;
                            case "left":
                                this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.LEFT, Color.DarkGreen);
                                break;
                            case "right":
                                this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.RIGHT, Color.DarkGreen);
                                break;
                        }
                    }
                    else
                        sidePending = true;

                }
            }

            // stop timer after all orientations are calibrated
            if (!sidePending)
            {
                // StopCalibrate also removes this Tick handler, so the finish message is written
                // once.
                StopCalibrate();
                this.parentReference.UpdateGuideInfo("Calibration finished. please reboot autopilot.");
            }
        }

        /// <summary>
        /// Only command acknowledgements and status texts are examined; every other message is
        /// dropped.
        /// </summary>
        void MAV_OnPacketReceived(object sender, MavLinkPacketBase e)
        {
            UasMessage message = e.Message;

            // detect start
            UasCommandAck ack = message as UasCommandAck;
            if (ack != null)
            {
                if (ack.Command == MavCmd.MAV_CMD_PREFLIGHT_CALIBRATION)
                {
                    // the vehicle refused or failed the command
                    if (ack.Result != MavResult.MAV_RESULT_ACCEPTED && ack.Result != MavResult.MAV_RESULT_IN_PROGRESS)
                    {
                        this.parentReference.UpdateGuideInfo("Calibration failed to start");
                        StopCalibrate();
                        return;
                    }

                    // Later acknowledgements only keep the flag true and show nothing new.
                    if (calibrationStarted == false && calibrationMessagesend == true)
                        this.parentReference.UpdateGuideInfo("Calibration started...");

                    this.calibrationStarted = true;
                    return;
                }
                return;
            }
            else
            {
                UasStatustext text = message as UasStatustext;
                if (text == null)
                    return;
            }

            UasStatustext packet = (UasStatustext)message;
            // The text can carry NUL padding from the message's fixed-length field. It is stripped
            // only from the pending side names below.
            string theString = new string( packet.Text );
            // calibration message
            if ( theString.StartsWith("[cal]"))
            {
                // Drops "[cal]" plus the one character after it. Example: "[cal] back side done"
                // becomes "back side done".
                theString = theString.Remove(0, "[cal]".Length + 1);
                this.parentReference.UpdateGuideInfo(theString);


                // sides still pending
                if (theString.Contains("pending:"))
                {
                    // Drops the first nine characters, "pending:" and its separator. Example:
                    // "pending: front up" becomes "front up", which splits into "front" and "up".
                    // The checks below are separate ifs, so they test this shortened text.
                    theString = theString.Remove(0, "pending:".Length +1);
                    string[] seperatedSides = theString.Split(' ');

                    foreach ( string sideName in seperatedSides)
                    {
                        string nullterminatedLess = sideName;
                        // Every NUL is removed, so a padded last word such as "right\0\0" still
                        // matches its key.
                        while (nullterminatedLess.Contains("\0"))
                            nullterminatedLess = nullterminatedLess.Remove(nullterminatedLess.IndexOf("\0"), "\0".Length);

                        // Unknown words are skipped. Known sides are set back to not done and
                        // painted grey.
                        if (this.calibratedSide.ContainsKey(nullterminatedLess))
                        {
                            this.calibratedSide[nullterminatedLess] = false;

                            switch (nullterminatedLess)
                            {
                                case "front":
                                    this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.DOWN, DarkUI.Config.Colors.GreyBackground);
                                    break;
                                case "back":
                                    this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.UP, DarkUI.Config.Colors.GreyBackground);
                                    break;
                                case "up":
                                    this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.BOTTOM, DarkUI.Config.Colors.GreyBackground);
                                    break;
                                case "down":
                                    this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.TOP, DarkUI.Config.Colors.GreyBackground);
                                    break;
                                case "left":
                                    this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.LEFT, DarkUI.Config.Colors.GreyBackground);
                                    break;
                                case "right":
                                    this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.RIGHT, DarkUI.Config.Colors.GreyBackground);
                                    break;
                            }
                        }
                    }
                }

                // orientation detected
                if (theString.Contains("orientation detected"))
                {
                    // The side is the first word. Example: "down orientation detected" gives
                    // "down", which paints the TOP picture orange.
                    string sideName = theString.Split(' ')[0];
                    // Speech errors are swallowed so that they cannot interrupt the handling of
                    // the text.
                    try
                    {
                        var speech = SpeechEngine.SpeechEngine.GetInstance();
                        speech.Say("hold still");
                    }
                    catch (Exception)
                    {}

                    switch (sideName)
                    {
                        case "front":
                            this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.DOWN, Color.DarkOrange);
                            break;
                        case "back":
                            this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.UP, Color.DarkOrange);
                            break;
                        case "up":
                            this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.BOTTOM, Color.DarkOrange);
                            break;
                        case "down":
                            this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.TOP, Color.DarkOrange);
                            break;
                        case "left":
                            this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.LEFT, Color.DarkOrange);
                            break;
                        case "right":
                            this.parentReference.HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO.RIGHT, Color.DarkOrange);
                            break;
                    }
                }

                // Accepted
                if (theString.Contains("side done"))
                {
                    try
                    {
                        var speech = SpeechEngine.SpeechEngine.GetInstance();
                        speech.Say(theString);
                    }
                    catch (Exception)
                    {}
                    // Example: "left side done" sets the "left" entry to true, and the timer turns
                    // LEFT green on its next tick.
                    string sideName = theString.Split(' ')[0];
                    lock ( this.calibratedSide )
                    {
                        this.calibratedSide[sideName] = true;
                    }
                }

                // Successfull or Failure
                if (theString.ToLower().Contains("calibration successful") || theString.ToLower().Contains("calibration failed"))
                {
                    // These texts are matched case-insensitively. Either result stops the run
                    // after the text is spoken as critical.
                    try
                    {
                        var speech = SpeechEngine.SpeechEngine.GetInstance();
                        speech.SayCritical(theString);
                    }
                    catch (Exception)
                    {}

                    StopCalibrate();
                }

                // Big Success
                if (theString.ToLower().Contains("calibration done"))
                {
                    // "calibration done" is only spoken and does not stop the run. The run then
                    // ends through the timer or another stop path.
                    try
                    {
                        var speech = SpeechEngine.SpeechEngine.GetInstance();
                        speech.SayCritical(theString);
                    }
                    catch (Exception)
                    {}
                }
            }
        }
    }
}
