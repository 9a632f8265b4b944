/*
 * Declares a contract of two parameterless void methods, DoCalibrate and StopCalibrate.
 */
namespace SensorConfigPlugin.Calibration
{
    public interface ICalibration
    {
        void DoCalibrate();

        void StopCalibrate();
    }
}
