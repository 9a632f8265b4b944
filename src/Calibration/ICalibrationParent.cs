using System.Drawing;

namespace SensorConfigPlugin.Calibration
{
    // the view that a calibration shows its progress in
    public interface ICalibrationParent
    {
        void ToggleControls(bool isCalibrating);

        void HighlightOrientationImage(SensorConfigUI.ORIENTATION_INFO orientationInfo, Color? color);

        void ResetHighlighOrientationImages();

        void UpdateGuideInfo(string guideText);
    }
}
