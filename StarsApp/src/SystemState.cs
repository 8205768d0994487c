/*
 * Reports whether the app runs in a remote desktop session or on battery power, and combines the
 * two into whether gradients may be drawn.
 */
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public static class SystemState
    {
        public static bool IsRemoteSession
        {
            get
            {
                return SystemInformation.TerminalServerSession;
            }
        }
        
        public static bool IsOnBattery
        {
            get
            {
                // An Unknown power line status counts as not on battery.
                return SystemInformation.PowerStatus.PowerLineStatus == PowerLineStatus.Offline;
            }
        }
        
        public static bool OkToDrawGradients
        {
            get
            {
                return !IsRemoteSession && !IsOnBattery;
            }
        }
    }
}
