using System;
    using System.Runtime.InteropServices;

namespace Sys
{
    /// <summary>
    /// Holds the console and event-wait imports and the shared AI settings for the card. Main has
    /// an empty body, so the program returns at once after start-up.
    /// </summary>
    internal class Program
    {
        /// <summary>
        /// WaitForSingleObject returns this value when the handle is signalled before the timeout
        /// runs out.
        /// </summary>
        public const int WAIT_OBJECT_0 = 0;
        [DllImport("msvcrt.dll", EntryPoint = "_getch")]
        public static extern int _getch();
        [DllImport("msvcrt.dll", EntryPoint = "_kbhit")]
        public static extern int _kbhit();
        [DllImport("Kernel32.dll", EntryPoint = "WaitForSingleObject")]
        public static extern int WaitForSingleObject(IntPtr hHandle, int dwMillisenconds);
        /// <summary>
        /// Passing null for the attributes and the name gives an unnamed event with default
        /// security.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "CreateEvent")]
        public static extern IntPtr CreateEvent(string lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);
        public static USB3106.USB3106_AI_PARAM AIParam;
        public static USB3106.USB3106_AI_VOLT_RANGE_INFO RangeInfo;
        static void Main(string[] args)
        {
        }
    }
}
