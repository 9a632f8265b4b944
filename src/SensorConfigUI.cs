/*
 * Lets the user pick one of five sensor calibration modes from the tab buttons, start or cancel a
 * calibration for it, and follow its progress through a mode label, a guide text and six
 * orientation pictures. A mode button sets CurrentCalibrationMode, whose setter relabels the view,
 * picks which pictures show, runs the airspeed poll timer only in airspeed mode, and replaces the
 * guide text. Calibrate builds an ICalibration worker for the current mode, passing this control
 * as its parent, and starts it. The public methods change the UI through Invoke, so they also work
 * when called from a thread other than the UI thread. Until the handle exists the UI changes are
 * skipped, so the first mode is selected from HandleCreated.
 */
using DarkUI.Controls;
using DarkUI.Docking;
using gdGCS;
using SensorConfigPlugin.Calibration;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SensorConfigPlugin
{
    public partial class SensorConfigUI : DarkDocument, ICalibrationParent
    {
        /// <summary>
        /// NONE is the field's default value, so no mode counts as selected until the first button
        /// click.
        /// </summary>
        private enum CALIBRATION_MODE
        {
            NONE,
            COMPASS,
            GYROSCOPE,
            ACCELLEROMETER,
            LEVEL_HORIZON,
            AIRSPEED
        }

        private CALIBRATION_MODE _currentCalibrationMode;
        private CALIBRATION_MODE CurrentCalibrationMode
        {
            get => _currentCalibrationMode;
            // Re-selecting the mode that is already active does nothing, so the guide text and
            // picture highlights are kept.
            set
            {
                if (_currentCalibrationMode != value)
                {
                    _currentCalibrationMode = value;
                    // The new value is stored before SetCalibrationMode runs; if the handle does
                    // not exist yet, the mode still changes but the view is not updated.
                    SetCalibrationMode(_currentCalibrationMode);
                    if (value == CALIBRATION_MODE.AIRSPEED)
                        UpdateGuideInfo(AirspeedCalibration.TextBeforeStart);
                    else
                        UpdateGuideInfo("Calibration tool may ask you to place your autopilot on each edge. \nPlease place your vehicle flat and level and click button Calibate");
                }
            }
        }

        /// <summary>
        /// Holds the worker from the latest Calibrate press; it stays null until one is built, and
        /// Cancel uses it.
        /// </summary>
        ICalibration calibrationWorker;
        // live airspeed reading shown while the Airspeed tab is open
        private readonly Timer airspeedReadingTimer = new Timer { Interval = 500 };

        /// <summary>
        /// Names the pictures that HighlightOrientationImage can color; NONE matches none of them.
        /// </summary>
        public enum ORIENTATION_INFO
        {
            NONE,
            TOP,
            BOTTOM,
            LEFT,
            RIGHT,
            DOWN,
            UP
        }
        public SensorConfigUI()
        {
            InitializeComponent();

            HookEvents();
            ResizeControls();
        }

        private void HookEvents()
        {
            BTN_Close.Click += (s, e) => Close();
            BTN_CompasConfig.Click += (s, e) => CurrentCalibrationMode = CALIBRATION_MODE.COMPASS;
            BTN_GyroscopeConfig.Click += (s, e) => CurrentCalibrationMode = CALIBRATION_MODE.GYROSCOPE;
            BTN_AccellConfig.Click += (s, e) => CurrentCalibrationMode = CALIBRATION_MODE.ACCELLEROMETER;
            BTN_LevelConfig.Click += (s, e) => CurrentCalibrationMode = CALIBRATION_MODE.LEVEL_HORIZON;
            BTN_AirspeedConfig.Click += (s, e) => CurrentCalibrationMode = CALIBRATION_MODE.AIRSPEED;
            airspeedReadingTimer.Tick += (s, e) => ShowAirspeedReading();

            BTN_Calibrate.Click += BTN_Calibrate_Click;
            BTN_StopCalibration.Click += BTN_StopCalibration_Click;

            Resize += (s, e) => ResizeControls();
            // Clicking Compass once the handle exists moves the mode from NONE to COMPASS.
            // SetCalibrationMode ignores calls made earlier, so doing this in the constructor
            // would leave the view unchanged.
            HandleCreated += (s, e) => BTN_CompasConfig.PerformClick();
        }

        /// <summary>
        /// Replaces the designer's mixed column widths with equal percent columns and gives the
        /// table a fixed aspect ratio.
        /// </summary>
        private void ResizeControls()
        {
            int columnCount = CalibrationTable.ColumnCount;
            // Integer division: with 3 columns this gives 33, not 33.33. Equal percent values
            // still split the width evenly.
            float columnWidthPercent = (100 / columnCount);

            for (int i = 0; i < columnCount; i++)
            {
                CalibrationTable.ColumnStyles[i].SizeType = SizeType.Percent;
                CalibrationTable.ColumnStyles[i].Width = columnWidthPercent;
            }

            // Height follows width, e.g. a width of 1117 gives (int)(1117 * 0.37) = 413.
            CalibrationTable.Height = (int)(CalibrationTable.Width * 0.37f);
        }

        private void BTN_Calibrate_Click(object sender, EventArgs e)
        {
            // Without a connection the click is ignored and no message is shown.
            if (!MainView.GetInstance().IsConnected)
                return;
            try
            {
                // A missing heartbeat stops the click with a guide message, but if this check
                // throws, the exception is swallowed and calibration starts anyway.
                if (!MainView.MavConnection.CurrentState.HeartBeat.IsValid)
                {
                    UpdateGuideInfo("no telemetry connection, can not start calibration");
                    return;
                }
            }
            catch
            {
                // no live MAVLink link; proceed
            }

            // Each press builds a new worker for the selected mode, and the latest one replaces
            // any earlier reference.
            switch (_currentCalibrationMode)
            {
                case CALIBRATION_MODE.COMPASS:
                    calibrationWorker = new CompassCalibration(this);
                    break;
                case CALIBRATION_MODE.GYROSCOPE:
                    calibrationWorker = new GyroCalibration(this);
                    break;
                case CALIBRATION_MODE.LEVEL_HORIZON:
                    calibrationWorker = new LevelCalibration(this);
                    break;
                case CALIBRATION_MODE.ACCELLEROMETER:
                    calibrationWorker = new AccellCalibration(this);
                    break;
                case CALIBRATION_MODE.AIRSPEED:
                    calibrationWorker = new AirspeedCalibration(this);
                    break;
            }

            if (calibrationWorker != null)
                calibrationWorker.DoCalibrate();
        }

        private void BTN_StopCalibration_Click(object sender, EventArgs e)
        {
            // Before the first Calibrate press there is no worker and Cancel does nothing.
            if (calibrationWorker != null)
                calibrationWorker.StopCalibrate();
        }

        /// <summary>
        /// Disables all mode buttons and Calibrate while a run is active, but leaves Cancel enabled
        /// so the run can still be stopped.
        /// </summary>
        public void ToggleControls(bool isCalibrating)
        {
            Invoke((MethodInvoker)(() =>
           {
               BTN_AccellConfig.Enabled = !isCalibrating;
               BTN_CompasConfig.Enabled = !isCalibrating;
               BTN_GyroscopeConfig.Enabled = !isCalibrating;
               BTN_LevelConfig.Enabled = !isCalibrating;
               BTN_AirspeedConfig.Enabled = !isCalibrating;
               BTN_Calibrate.Enabled = !isCalibrating;
           }));
        }

        private void SetCalibrationMode(CALIBRATION_MODE calibrationMode)
        {
            if (!IsHandleCreated)
                return;

            Invoke((MethodInvoker)(() =>
            {
                // The 500 ms poll runs only in airspeed mode; switching to any other mode stops
                // it.
                airspeedReadingTimer.Enabled = calibrationMode == CALIBRATION_MODE.AIRSPEED;

                switch (calibrationMode)
                {
                    case CALIBRATION_MODE.COMPASS:
                        LB_ConfigMode.Text = "COMPASS CALIBRATION";
                        ToggleImages();
                        break;
                    case CALIBRATION_MODE.ACCELLEROMETER:
                        LB_ConfigMode.Text = "ACCELLEROMETER CALIBRATION";
                        ToggleImages();
                        break;
                    case CALIBRATION_MODE.GYROSCOPE:
                        LB_ConfigMode.Text = "GYROSCOPE CALIBRATION";
                        ToggleImages(true);
                        break;
                    case CALIBRATION_MODE.LEVEL_HORIZON:
                        LB_ConfigMode.Text = "LEVEL HORIZON";
                        ToggleImages(true);
                        break;
                    // Airspeed has no fixed title; ShowAirspeedReading writes the label with the
                    // live value.
                    case CALIBRATION_MODE.AIRSPEED:
                        ShowAirspeedReading();
                        ToggleImages(true);
                        break;
                    default:
                        LB_ConfigMode.Text = "UNKNOWN MODE";
                        break;
                }

                // Clears highlights left by an earlier run so a new mode starts with neutral
                // pictures.
                ResetHighlighOrientationImages();
            }));
        }

        /// <summary>
        /// Runs from the timer tick and from SetCalibrationMode, both on the UI thread.
        /// </summary>
        private void ShowAirspeedReading()
        {
            // A null DockPanel means the tab is no longer docked, so the timer stops itself and no
            // longer reads telemetry.
            if (DockPanel == null)
            {
                // this document tab is closed; stop polling
                airspeedReadingTimer.Stop();
                return;
            }

            var mavState = MainView.MavConnection?.CurrentState;
            // A NaN speed, an invalid VFR_HUD message or a null connection all show "no data"; a
            // valid speed of 12.345 becomes "12.3 m/s".
            string reading = mavState != null && mavState.VfrHud.IsValid && !float.IsNaN(mavState.VehicleAirSpeed)
                ? string.Format("{0:0.0} m/s", mavState.VehicleAirSpeed)
                : "no data";
            LB_ConfigMode.Text = "AIRSPEED CALIBRATION - reading now: " + reading;
        }

        /// <summary>
        /// Any exception thrown while the label is updated is swallowed. Without a handle the text
        /// is dropped without a message.
        /// </summary>
        public void UpdateGuideInfo(string guideText)
        {
            try
            {
                if (IsHandleCreated)
                    Invoke((MethodInvoker)(() =>
                    {
                        LB_Information.Text = guideText;
                    }));
            }
            catch
            {
                // ignore - the UI is gone (window closed mid call)
            }
        }

        /// <summary>
        /// In minimal mode only the Top picture stays visible, as used for gyroscope, level and
        /// airspeed; otherwise all six are shown.
        /// </summary>
        public void ToggleImages(bool show_minimal = false)
        {
            if (IsHandleCreated)
                Invoke((MethodInvoker)(() =>
                {
                    if (show_minimal)
                    {
                        InfoPicture_Up.Visible = false;
                        InfoPicture_Down.Visible = false;
                        InfoPicture_Left.Visible = false;
                        InfoPicture_Right.Visible = false;
                        InfoPicture_Top.Visible = true;
                        InfoPicture_Bottom.Visible = false;
                    }
                    else
                    {
                        InfoPicture_Up.Visible = true;
                        InfoPicture_Down.Visible = true;
                        InfoPicture_Left.Visible = true;
                        InfoPicture_Right.Visible = true;
                        InfoPicture_Top.Visible = true;
                        InfoPicture_Bottom.Visible = true;
                    }

                }));
        }

        public void ResetHighlighOrientationImages()
        {
            if (IsHandleCreated)
                Invoke((MethodInvoker)(() =>
                {
                    // Setting Color.Empty makes each picture use its parent's background again,
                    // which removes any highlight.
                    InfoPicture_Up.BackColor = Color.Empty;
                    InfoPicture_Down.BackColor = Color.Empty;
                    InfoPicture_Left.BackColor = Color.Empty;
                    InfoPicture_Right.BackColor = Color.Empty;
                    InfoPicture_Top.BackColor = Color.Empty;
                    InfoPicture_Bottom.BackColor = Color.Empty;
                }));
        }

        /// <summary>
        /// A null color leaves the picture unchanged, and orientations with no matching case (NONE)
        /// change nothing.
        /// </summary>
        public void HighlightOrientationImage(ORIENTATION_INFO orientationInfo, Color? color)
        {
            if (IsHandleCreated)
                Invoke((MethodInvoker)(() =>
                    {
                        switch (orientationInfo)
                        {
                            case ORIENTATION_INFO.UP:
                                if (color.HasValue)
                                    InfoPicture_Up.BackColor = color.Value;
                                break;
                            case ORIENTATION_INFO.DOWN:
                                if (color.HasValue)
                                    InfoPicture_Down.BackColor = color.Value;
                                break;
                            case ORIENTATION_INFO.LEFT:
                                if (color.HasValue)
                                    InfoPicture_Left.BackColor = color.Value;
                                break;
                            case ORIENTATION_INFO.RIGHT:
                                if (color.HasValue)
                                    InfoPicture_Right.BackColor = color.Value;
                                break;
                            case ORIENTATION_INFO.TOP:
                                if (color.HasValue)
                                    InfoPicture_Top.BackColor = color.Value;
                                break;
                            case ORIENTATION_INFO.BOTTOM:
                                if (color.HasValue)
                                    InfoPicture_Bottom.BackColor = color.Value;
                                break;
                        }
                    }));
        }
    }
}
