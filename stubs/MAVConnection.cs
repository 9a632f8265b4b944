// Stand-in for GDGCS's MAVLink connection and the vehicle at its other end (a device):
// it prints each command it sends and hands on each message that a caller gives it as the vehicle's.
using MavLinkNet;
using System;
using System.Globalization;
using System.Linq;

namespace gdGCS.GDMavlink
{
    public class MessageState
    {
        public bool IsValid { get; set; }
    }

    public class VehicleState
    {
        public bool IsVehicleArmed { get; set; }

        // the stand-in vehicle is always there
        public MessageState HeartBeat { get; } = new MessageState { IsValid = true };

        public MessageState VfrHud { get; } = new MessageState();

        public float VehicleAirSpeed { get; set; } = float.NaN;
    }

    public class MAVConnection
    {
        private MavCmd lastCommand;

        // waits for the COMMAND_ACK of the last command sent with DoCommand(..., onAnswer, ...)
        private Action<MavResult> answer;

        public VehicleState CurrentState { get; } = new VehicleState();

        public event EventHandler<MavLinkPacketBase> OnPacketReceived;

        public bool DoCommandFast(MavCmd command, float p1, float p2, float p3, float p4, float p5, float p6, float p7)
        {
            Console.WriteLine("COMMAND_LONG " + command + " " +
                string.Join(" ", new[] { p1, p2, p3, p4, p5, p6, p7 }.Select(p => p.ToString(CultureInfo.InvariantCulture))));
            this.lastCommand = command;
            this.answer = null;
            return true;
        }

        public bool DoCommand(MavCmd command, float p1, float p2, float p3, float p4, float p5, float p6, float p7)
        {
            return DoCommandFast(command, p1, p2, p3, p4, p5, p6, p7);
        }

        // the stand-in sends once and does not block: retries and wait are not used
        public bool DoCommand(MavCmd command, float p1, float p2, float p3, float p4, float p5, float p6, float p7,
            int retries, Action<MavResult> onAnswer, bool wait)
        {
            bool sent = DoCommandFast(command, p1, p2, p3, p4, p5, p6, p7);
            this.answer = onAnswer;
            return sent;
        }

        // one line from the vehicle: "ack" or "ack N" answers the last command (result N), "armed" and "disarmed"
        // set its state, "airspeed 3.4" is a VFR_HUD, any other line is a STATUSTEXT with that text
        public void ReceiveLine(string line)
        {
            string[] words = line.Trim().Split(' ');
            if (words[0] == "ack")
                Receive(new UasCommandAck { Command = this.lastCommand, Result = words.Length > 1 ? (MavResult)int.Parse(words[1]) : MavResult.MAV_RESULT_ACCEPTED });
            else if (words[0] == "armed" || words[0] == "disarmed")
                CurrentState.IsVehicleArmed = words[0] == "armed";
            else if (words[0] == "airspeed" && words.Length == 2)
                Receive(new UasVfrHud { Airspeed = float.Parse(words[1], CultureInfo.InvariantCulture) });
            else
                Receive(new UasStatustext { Text = line.PadRight(50, '\0').ToCharArray() });
        }

        public void Receive(UasMessage message)
        {
            if (message is UasVfrHud hud)
            {
                CurrentState.VfrHud.IsValid = true;
                CurrentState.VehicleAirSpeed = hud.Airspeed;
            }

            OnPacketReceived?.Invoke(this, new MavLinkPacketBase { Message = message });

            if (message is UasCommandAck ack && this.answer != null)
            {
                var onAnswer = this.answer;
                this.answer = null;
                onAnswer(ack.Result);
            }
        }
    }
}
