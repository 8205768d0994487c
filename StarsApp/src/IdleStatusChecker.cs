/*
 * Measures how long the desktop has gone without keyboard or mouse input and acts on long
 * inactivity. RunIdleCheck polls GetIdleTime once a second. After 30 minutes idle it fires the
 * constructor's delegate once on a thread-pool task, and after two more minutes it ends the
 * process. Activity clears the raised flag, so a later idle spell fires the delegate again.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using SelnoVel.Stars.StarsAdminService;

namespace SelnoVel.Stars
{
    public class IdleStatusChecker
    {
        /// <summary>
        /// Invoked with no arguments through DynamicInvoke, so the delegate must take no
        /// parameters.
        /// </summary>
        private Delegate Stars;
        public IdleStatusChecker(Delegate stars)
        {
            this.Stars = stars;
        }
        /*
         * GetLastInputInfo checks the last "touch"/input such as mouse, or input of any kind.
         * 
         * Inspiration: https://support.microsoft.com/en-ca/kb/314849
         */
        private struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /*
 * Returns the user idle time - the time that the user hasn't provided any input.
 * If the user is not idle the function will return 0;
 */
        public static TimeSpan GetIdleTime()
        {
            var lastInputInfo = new LASTINPUTINFO();
            // GetLastInputInfo needs cbSize set to the struct's size before the call.
            lastInputInfo.cbSize = (uint)Marshal.SizeOf(typeof(LASTINPUTINFO));

            if (GetLastInputInfo(ref lastInputInfo))
            {
                // Both values are millisecond tick counts, and unsigned subtraction still gives
                // the right gap after the counter wraps; e.g. TickCount 5000 and dwTime 2000 give
                // 3000 ms.
                var idleTime = (uint)Environment.TickCount - lastInputInfo.dwTime;
                return TimeSpan.FromMilliseconds(idleTime);
            }
            // A failed call reports zero idle time, so the loop treats the user as active.
            return TimeSpan.Zero;
        }

        public async Task RunIdleCheck()
        {
            var dialogRaised = false;
            while (true)
            {
                var idleTime = GetIdleTime();
                Console.WriteLine("Idle Time (seconds): " + idleTime.TotalSeconds);
                // Threshold of 1800 s (30 min); the exit check below fires at 1800 + 120 = 1920 s
                // idle.
                var idleSeconds = 1800;
                if (idleTime.TotalSeconds >= idleSeconds)
                {
                    Console.WriteLine("User is away.");
                    if (!dialogRaised)
                    {
                        // The returned task is not awaited, so polling goes on while the delegate
                        // runs; the flag keeps it from firing every second.
                        this.InvokePopUpDialog();
                        dialogRaised = true;
                    }
                    if(idleSeconds + 120 <= idleTime.TotalSeconds)
                    {
                        Environment.Exit(0);
                    }
                }
                else
                {
                    Console.WriteLine("User is active.");
                    // Clearing the flag lets the next idle spell fire the delegate again.
                    dialogRaised = false;
                }
                await Task.Delay(1000);
            }
        }
        public async Task InvokePopUpDialog()
        {
            await Task.Run(()=>  Stars.DynamicInvoke());
        }
    }
}
