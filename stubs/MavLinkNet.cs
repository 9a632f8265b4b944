// Stand-in for the MavLinkNet library (MAVLink messages, not served by any registry):
// only the command, results and messages that the plug-in and the stand-in vehicle use.
namespace MavLinkNet
{
    public enum MavCmd
    {
        MAV_CMD_PREFLIGHT_CALIBRATION = 241
    }

    public enum MavResult
    {
        MAV_RESULT_ACCEPTED = 0,
        MAV_RESULT_TEMPORARILY_REJECTED = 1,
        MAV_RESULT_DENIED = 2,
        MAV_RESULT_UNSUPPORTED = 3,
        MAV_RESULT_FAILED = 4,
        MAV_RESULT_IN_PROGRESS = 5
    }

    public class UasMessage
    {
    }

    public class UasCommandAck : UasMessage
    {
        public MavCmd Command { get; set; }

        public MavResult Result { get; set; }
    }

    // STATUSTEXT: the text is 50 chars, null-padded
    public class UasStatustext : UasMessage
    {
        public char[] Text { get; set; } = new char[50];
    }

    public class UasVfrHud : UasMessage
    {
        public float Airspeed { get; set; }
    }

    public class MavLinkPacketBase
    {
        public UasMessage Message { get; set; }
    }
}
