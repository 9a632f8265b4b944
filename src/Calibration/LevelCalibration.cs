/*
 * Sends a preflight calibration command to the connected vehicle and reports the outcome through
 * the parent's guide text and the top orientation image. DoCalibrate first checks the connection
 * and the arm state, then hands DoCommand a callback that receives the vehicle's result. Because
 * the answer arrives through that callback, the class keeps no flags and subscribes to no packet
 * events.
 */
using gdGCS;
using MavLinkNet;
using System.Windows.Forms;
using DarkUI.Forms;
using SensorConfigPlugin;

namespace SensorConfigPlugin.Calibration
{
    public class LevelCalibration : ICalibration
    {
        private ICalibrationParent parentReference;

        public LevelCalibration(ICalibrationParent parent)
        {
            parentReference = parent;
        }

        /// <summary>
        /// These checks run before the null-parent check and report through modal message boxes, so
        /// the user sees them even when no parent is attached.
        /// </summary>
        public void DoCalibrate()
        {
            // Check connection
            if ( MainView.GetInstance( ).IsConnected == false )
            {
                // No connection
                DarkMessageBox.ShowError( "No connection between GCS and UAV. Please connect first." , "Communication error" , DarkDialogButton.Ok );
                return;
            }
            // Check ARM
            if ( MainView.MavConnection.CurrentState.IsVehicleArmed )
            {
                //Vehicle is armed, not allowed to do any calibration
                DarkMessageBox.ShowError( "UAV is armed. Please land and disarm." , "Calibration is not allowed" , DarkDialogButton.Ok );
                return;
            }

            // A null parent returns without any message, because every later step writes to the
            // parent.
            if ( parentReference == null )
                return;

            parentReference.ResetHighlighOrientationImages( );

            parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP , System.Drawing.Color.DarkOrange );
            parentReference.UpdateGuideInfo( "Please level UAV and hold still..." );
            try
            {
                // the result is shown once the UAV answers the command
                MainView.MavConnection.DoCommand(
                    MavCmd.MAV_CMD_PREFLIGHT_CALIBRATION ,
                    0 ,
                    0 ,
                    0 ,
                    0 ,
                    2 ,
                    0 ,
                    0 ,
                    1 ,
                    result =>
                    {
                        // Only MAV_RESULT_ACCEPTED counts as success. Any other value, including
                        // MAV_RESULT_IN_PROGRESS, takes this branch, and its name is shown in the
                        // failure text.
                        if ( result != MavResult.MAV_RESULT_ACCEPTED )
                        {
                            parentReference.UpdateGuideInfo( $"Calibration failed ({result})." );
                            parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP , System.Drawing.Color.DarkRed );
                            return;
                        }

                        parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP , null );
                        parentReference.UpdateGuideInfo( "Calibration succesfull." );
                        parentReference.HighlightOrientationImage( SensorConfigUI.ORIENTATION_INFO.TOP , System.Drawing.Color.DarkGreen );
                    } ,
                    false
                );
            }
            catch
            {

            }
        }

        /// <summary>
        /// Nothing is sent to the vehicle here. The only effect is calling ToggleControls with
        /// false on the parent.
        /// </summary>
        public void StopCalibrate()
        {
            parentReference.ToggleControls( false );
        }
    }
}
