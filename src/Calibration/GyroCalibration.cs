using MavLinkNet;
using SpeechEngine;
using gdGCS;
using System;
using SensorConfigPlugin;

namespace SensorConfigPlugin.Calibration
{
    /// <summary>
    /// Gyro calibration: checks link, telemetry and arming, sends MAV_CMD_PREFLIGHT_CALIBRATION,
    /// then follows the vehicle's replies through the packet event until a final "[cal]" status
    /// text.
    /// </summary>
    public class GyroCalibration: ICalibration
    {
        private ICalibrationParent parentReference;

        /// <summary>
        /// Set on the first accepted or in-progress ack. Both flags are reset in StopCalibrate.
        /// </summary>
        private bool calibrationStarted;
        /// <summary>
        /// Set only after DoCommand reports the command as sent.
        /// </summary>
        private bool calibrationMessagesend;

        public GyroCalibration(ICalibrationParent parent)
        {
            parentReference = parent;
        }

        public void DoCalibrate( )
        {

            if ( parentReference == null )
                return;

            parentReference.ResetHighlighOrientationImages( );

            // Check connection
            if ( MainView.GetInstance( ).IsConnected == false )
            {
                // No connection
                parentReference.UpdateGuideInfo( "No connection between GCS and UAV. Please connect first.\nCommunication error" );
                return;
            }
            // Check telemetry
            try
            {
                // If reading the heartbeat throws, the exception is ignored and the armed check
                // still runs.
                if ( MainView.MavConnection.CurrentState.HeartBeat.IsValid == false )
                {
                    // Telemetry lost
                    parentReference.UpdateGuideInfo( "telemetry lost" );
                    return;
                }
            }
            catch ( Exception )
            {

            }
            // Check ARM
            if ( MainView.MavConnection.CurrentState.IsVehicleArmed )
            {
                //Vehicle is armed, not allowed to do any calibration
                parentReference.UpdateGuideInfo( "UAV is armed. Please land and disarm.\nCalibration is not allowed" );
                return;
            }
            parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP, System.Drawing.Color.DarkOrange );
            parentReference.UpdateGuideInfo( "Please level UAV and hold still..." );
            try
            {
                // Calibrate!
                if ( MainView.MavConnection.DoCommand( MavCmd.MAV_CMD_PREFLIGHT_CALIBRATION , 1 , 0 , 0 , 0 , 0 , 0 , 0 ) )
                {
                    // Everyting is fine so far, the calibration message have been sent
                    // Next step is to wait for the UAV's feedback after the calibration process is started that process takes some seconds
                    parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP , null );
                    parentReference.UpdateGuideInfo( "Calibration message send..." );
                    // Set before ToggleControls so it receives true here, while StopCalibrate
                    // passes false.
                    calibrationMessagesend = true;
                    // Subscribed only after a successful send. StopCalibrate is the only place
                    // that unsubscribes.
                    MainView.MavConnection.OnPacketReceived += MAV_OnPacketReceived;

                    
                    // Proceed to process Acknowledgment in the MAV_OnPacketReceived function when the UAV's returns the acknowledgement message
                    // So after this point just circle wait for an acknowledgment from the UAV just go and change UI based on what you need

                    // Disable controls
                    parentReference.ToggleControls( calibrationMessagesend );
                }
                else
                {
                    // If we land in else {} it means that we couldn't send the calibration message to the UAV... just reset the calibration UI to the normal state
                    parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP , null );
                    parentReference.UpdateGuideInfo( "Calibration failed." );
                    parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP , System.Drawing.Color.DarkRed );
                }
            }
            catch
            {
                // Any exception while sending unsubscribes the handler and resets both flags.
                StopCalibrate( );
            }
        }

        /// <summary>
        /// Runs for every received packet while subscribed. Only acks for the calibration command
        /// and status texts are used.
        /// </summary>
        private void MAV_OnPacketReceived( object sender , MavLinkPacketBase e )
        {
            var packet = e.Message;
            // Those are the Acknowledgment messages that the UAV are sending back
            // We want only the StatusText implications ( ignore the Command that we send i.e. the Acknowledge, not the StatusText )

            // If the UAV used a StatusText it means that the process of calibrating has been started...
            // So at first check if there is any acknowledgement of calibration starting (obviously it must be an Ack Message)
            UasStatustext statusText;
            // Ack Message
            if ( packet is UasCommandAck ack )
            {
                // Acks for other commands are ignored.
                if ( ack.Command != MavCmd.MAV_CMD_PREFLIGHT_CALIBRATION )
                    return;

                // The UAV refused or failed the command, the calibration did not start
                if ( ack.Result != MavResult.MAV_RESULT_ACCEPTED && ack.Result != MavResult.MAV_RESULT_IN_PROGRESS )
                {
                    // Any result other than accepted or in progress ends the session.
                    parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP , System.Drawing.Color.DarkRed );
                    parentReference.UpdateGuideInfo( "Calibration failed." );
                    StopCalibrate( );
                    return;
                }

                // If we are here it means that we have a calibration acknowledgement from the UAV - the process has been started - so update the UI
                if ( !calibrationStarted && calibrationMessagesend )
                {
                    // Shown only on the first ack after sending, so a later ack doesn't repeat the
                    // text.
                    parentReference.UpdateGuideInfo( "Calibration started..." );
                    parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP, System.Drawing.Color.DarkOrange);
                }

                // Set calibration started flag
                calibrationStarted = true;
                return;
            }
            else
            {
                // Status texts are handled even before an ack has set calibrationStarted.
                statusText = packet as UasStatustext;
                if ( statusText is null )
                    return;
            }
            // At this phase we know that the calibration has been started , so from now wait until we get the results of calibration from the UAV within StatusText packages
            

            // we are interested only in the calibration's message
            string message = new string (statusText.Text);
            // The prefix match is case-sensitive.
            if ( message.StartsWith( "[cal]" ) )
            {
                // Removes 5 + 1 = 6 characters, the prefix and the character after it, e.g. "[cal]
                // calibration done" becomes "calibration done".
                message = message.Remove( 0 , "[cal]".Length + 1 );
                // Matching is done on the lowercased text. "failed" takes priority over "done"
                // when both appear.
                if ( message.ToLower().Contains("failed") )
                {
                    parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP , System.Drawing.Color.DarkRed);
                }
                else if ( message.ToLower().Contains( "done" ) )
                {
                    parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP , System.Drawing.Color.DarkGreen );
                }
                // Every "[cal]" text is shown, including intermediate ones.
                parentReference.UpdateGuideInfo( message );

                // if we got the calibration message we are waiting for , the calibration is finished at this point
                if (
                    message.ToLower().Contains( "calibration successful" )
                    || message.ToLower().Contains("calibration failed")
                    || message.ToLower().Contains( "calibration done" )
                    )
                {
                    // Speech that calibration is done (if we have speech engine enabled)
                    try
                    {
                        // Speech errors are ignored so StopCalibrate still runs.
                        SpeechEngine.SpeechEngine.GetInstance( ).SayCritical( message );
                    }
                    catch
                    {
                    }
                    StopCalibrate( );
                }
            }
        }

        /// <summary>
        /// Can be called more than once. Removing a handler that isn't subscribed has no effect on
        /// a C# event.
        /// </summary>
        public void StopCalibrate()
        {
            // Checked so a missing connection doesn't prevent the flags from being reset.
            if ( MainView.MavConnection != null )
            {
                // Remove event
                MainView.MavConnection.OnPacketReceived -= MAV_OnPacketReceived;
            }
            calibrationStarted = false;
            calibrationMessagesend = false;
            parentReference.ToggleControls( calibrationStarted );
        }
    }
}
