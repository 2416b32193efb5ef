/*
 * Sets up one continuous analog-input task on card 0 and reads it block by block, paced by a Win32
 * auto-reset event that the driver receives in USB3106_AI_InitTask. The static AIParam is filled
 * before the init call, and RangeInfo is filled by the driver from the same range code. Setup runs
 * create, init, start and soft trigger in that order. Each loop pass waits on the event, reads one
 * block and prints it. Teardown runs in reverse: stop, release the task, then release the device.
 */
using System;
    using System.Runtime.InteropServices;

namespace Sys
{
    /// <summary>
    /// Holds the console and event-wait imports and the shared AI settings for the card. Main opens
    /// card 0, acquires analog input and prints the channels' voltages until a key is pressed.
    /// </summary>
    internal class Program
    {
        /// <summary>
        /// WaitForSingleObject returns this value when the handle is signaled. Any other result,
        /// including a timeout, is handled at the wait below as "no data yet".
        /// </summary>
        public const int WAIT_OBJECT_0 = 0;
        [DllImport("msvcrt.dll", EntryPoint = "_getch")]
        public static extern int _getch();
        [DllImport("msvcrt.dll", EntryPoint = "_kbhit")]
        public static extern int _kbhit();
        [DllImport("Kernel32.dll", EntryPoint = "WaitForSingleObject")]
        public static extern int WaitForSingleObject(IntPtr hHandle, int dwMilliseconds);
        [DllImport("Kernel32.dll", EntryPoint = "CreateEvent")]
        public static extern IntPtr CreateEvent(string lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);
        /// <summary>
        /// A static struct that starts all-zero. Main writes its fields in place, so every field it
        /// leaves unset, such as CHParam4 to CHParam15 and the trigger directions, reaches the
        /// driver as zero.
        /// </summary>
        public static USB3106.USB3106_AI_PARAM AIParam;
        /// <summary>
        /// Filled through the ref parameter of USB3106_AI_GetVoltRangeInfo. Only fMinVolt and
        /// fMaxVolt are read here.
        /// </summary>
        public static USB3106.USB3106_AI_VOLT_RANGE_INFO RangeInfo;
        static void Main(string[] args)
        {
            IntPtr hDevice = USB3106.USB3106_DEV_Create(0, false);
            // This code treats (IntPtr)(-1) as a failed open. No handle exists on this path, so it
            // only waits for a key and returns.
            if (hDevice == (IntPtr)(-1))
            {
                Console.WriteLine("USB3106 card 0 could not be opened. Press any key to quit.");
                _getch();
                return;
            }
            // Only the first four channel slots are filled below, matching this count.
            AIParam.nSampChanCount = 4;
            AIParam.CHParam0 = Channel(0);
            AIParam.CHParam1 = Channel(1);
            AIParam.CHParam2 = Channel(2);
            AIParam.CHParam3 = Channel(3);
            AIParam.nSampleSignal = USB3106.USB3106_AI_SAMPSIGNAL_AI;
            AIParam.nSampleRange = USB3106.USB3106_AI_SAMPRANGE_N10_P10V;
            AIParam.nSampleMode = USB3106.USB3106_AI_SAMPMODE_CONTINUOUS;
            AIParam.nSampsPerChan = 500;
            AIParam.fSampleRate = 1000.0;
            AIParam.nClockSource = USB3106.USB3106_AI_CLKSRC_LOCAL;
            AIParam.bDTriggerEn = 0;
            AIParam.bATriggerEn = 0;

            USB3106.USB3106_AI_GetVoltRangeInfo(hDevice, 0, AIParam.nSampleRange, ref RangeInfo);
            Console.WriteLine("Range: {0} V to {1} V", RangeInfo.fMinVolt, RangeInfo.fMaxVolt);

            // An unnamed auto-reset event with no security attributes that starts unsignaled. Each
            // successful wait below consumes one signal.
            IntPtr hEvent = CreateEvent(null, false, false, null);
            // If setup fails, the device handle is released before returning.
            if (!USB3106.USB3106_AI_InitTask(hDevice, ref AIParam, hEvent))
            {
                Console.WriteLine("The AI task could not be set up.");
                USB3106.USB3106_DEV_Release(hDevice);
                return;
            }
            USB3106.USB3106_AI_StartTask(hDevice);
            USB3106.USB3106_AI_SendSoftTrig(hDevice);
            Console.WriteLine("Acquiring. Press any key to stop.");

            // Sized for one full read: 500 samples per channel times 4 channels gives 2000
            // doubles.
            double[] fAnlgArray = new double[AIParam.nSampsPerChan * AIParam.nSampChanCount];
            uint nSampsPerChanRead = 0, nAvailSampsPerChan = 0;
            while (_kbhit() == 0)
            {
                // On a 2000 ms timeout the loop skips the read and goes back to the key check, so
                // the user can still quit when no block arrives.
                if (WaitForSingleObject(hEvent, 2000) != WAIT_OBJECT_0)
                {
                    Console.WriteLine("Timed out waiting for samples.");
                    continue;
                }
                // The two counts returned through ref are not used afterwards. A failed read
                // leaves the loop.
                if (!USB3106.USB3106_AI_ReadAnalog(hDevice, fAnlgArray, AIParam.nSampsPerChan, ref nSampsPerChanRead, ref nAvailSampsPerChan, 2.0))
                {
                    Console.WriteLine("Reading the samples failed.");
                    break;
                }
                // Prints only the first nSampChanCount elements of the block, in buffer order.
                for (int nChannel = 0; nChannel < AIParam.nSampChanCount; nChannel++)
                    Console.Write("CH{0}={1:F4}V ", nChannel, fAnlgArray[nChannel]);
                Console.WriteLine();
            }
            // Consumes the key that ended the loop. If the loop ended on a read failure, this
            // waits for a key press.
            _getch();
            USB3106.USB3106_AI_StopTask(hDevice);
            USB3106.USB3106_AI_ReleaseTask(hDevice);
            USB3106.USB3106_DEV_Release(hDevice);
        }

        /// <summary>
        /// Builds one channel entry with gain code 1MULT and ground code RSE. new leaves the
        /// reserved fields at zero.
        /// </summary>
        static USB3106.USB3106_AI_CH_PARAM Channel(uint nChannel)
        {
            USB3106.USB3106_AI_CH_PARAM CHParam = new USB3106.USB3106_AI_CH_PARAM();
            CHParam.nChannel = nChannel;
            CHParam.nSampleGain = USB3106.USB3106_AI_SAMPGAIN_1MULT;
            CHParam.nRefGround = USB3106.USB3106_AI_REFGND_RSE;
            return CHParam;
        }
    }
}
