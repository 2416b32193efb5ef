/*
 * Declares the native entry points of USB3106.DLL for the device, analog input, analog output,
 * counters and digital I/O, together with the integer codes and structs those calls exchange.
 * Every call except USB3106_DEV_Create, USB3106_DEV_GetCount and the four scale functions takes
 * the IntPtr returned by USB3106_DEV_Create as its first argument. Structs go by ref and arrays as
 * pointers to their first element, so the driver reads and writes the caller's memory in declared
 * field order. Program uses only the AI path: create, AI_InitTask with an event, start, soft
 * trigger, repeated ReadAnalog, then stop and release.
 */
using System;
using System.Runtime.InteropServices;

namespace Sys
{
    /// <summary>
    /// Holds only constants, static extern methods and nested structs, so it is never instantiated.
    /// </summary>
    public class USB3106
    {
        /// <summary>
        /// 16 matches the sixteen slots CHParam0 to CHParam15 in USB3106_AI_PARAM.
        /// </summary>
        public const int USB3106_AI_MAX_CHANNELS = 16;
        /// <summary>
        /// 2 matches the two slots CHParam0 and CHParam1 in USB3106_AO_PARAM.
        /// </summary>
        public const int USB3106_AO_MAX_CHANNELS = 2;
        public const int USB3106_DIO_MAX_PORTS = 2;
        /// <summary>
        /// Port 0's 8 lines match the eight bOutputEn bytes of USB3106_DIO_PARAM. Port 1 declares
        /// 4.
        /// </summary>
        public const int USB3106_DIO_PORT0_MAX_LINES = 8;
        public const int USB3106_DIO_PORT1_MAX_LINES = 4;
        /// <summary>
        /// Gain values are codes 0 to 3, not the multipliers themselves. Program writes 1MULT,
        /// which is code 0, into each channel's nSampleGain.
        /// </summary>
        public const int USB3106_AI_SAMPGAIN_1MULT = 0;
        public const int USB3106_AI_SAMPGAIN_2MULT = 1;
        public const int USB3106_AI_SAMPGAIN_4MULT = 2;
        public const int USB3106_AI_SAMPGAIN_8MULT = 3;
        /// <summary>
        /// Codes for USB3106_AI_CH_PARAM.nRefGround. Program uses RSE, code 0.
        /// </summary>
        public const int USB3106_AI_REFGND_RSE = 0;
        public const int USB3106_AI_REFGND_NRSE = 1;
        public const int USB3106_AI_REFGND_DIFF = 2;
        /// <summary>
        /// Codes for USB3106_AI_PARAM.nSampleSignal. Program selects SAMPSIGNAL_AI, code 0.
        /// </summary>
        public const int USB3106_AI_SAMPSIGNAL_AI = 0;
        public const int USB3106_AI_SAMPSIGNAL_0V = 1;
        public const int USB3106_AI_SAMPSIGNAL_2D5V = 2;
        public const int USB3106_AI_SAMPSIGNAL_N2D5V = 3;
        public const int USB3106_AI_SAMPSIGNAL_AO0 = 4;
        public const int USB3106_AI_SAMPSIGNAL_NAO0 = 5;
        public const int USB3106_AI_SAMPSIGNAL_AO1 = 6;
        public const int USB3106_AI_SAMPSIGNAL_NAO1 = 7;
        /// <summary>
        /// Codes used both for USB3106_AI_PARAM.nSampleRange and for the nSampleRange argument of
        /// USB3106_AI_GetVoltRangeInfo. Program passes N10_P10V to both.
        /// </summary>
        public const int USB3106_AI_SAMPRANGE_N10_P10V = 0;
        public const int USB3106_AI_SAMPRANGE_N5_P5V = 1;
        public const int USB3106_AI_SAMPRANGE_N2D5_P2D5V = 2;
        public const int USB3106_AI_SAMPRANGE_0_P10V = 3;
        /// <summary>
        /// The AI mode codes skip 1, which the AO set below assigns to ONE_HWTIMED. Program uses
        /// CONTINUOUS, code 3.
        /// </summary>
        public const int USB3106_AI_SAMPMODE_ONE_DEMAND = 0;
        public const int USB3106_AI_SAMPMODE_FINITE = 2;
        public const int USB3106_AI_SAMPMODE_CONTINUOUS = 3;
        /// <summary>
        /// Codes for nClockSource. Program uses LOCAL, code 0.
        /// </summary>
        public const int USB3106_AI_CLKSRC_LOCAL = 0;
        public const int USB3106_AI_CLKSRC_CLKIN = 1;
        /// <summary>
        /// Codes for nDTriggerDir and nATriggerDir. These matter only when the matching
        /// trigger-enable field is nonzero, and Program leaves both enables at 0.
        /// </summary>
        public const int USB3106_AI_TRIGDIR_FALLING = 0;
        public const int USB3106_AI_TRIGDIR_RISING = 1;
        public const int USB3106_AI_TRIGDIR_CHANGE = 2;
        /// <summary>
        /// Codes in the same numbering as the nPolarity field of the volt-range structs.
        /// </summary>
        public const int USB3106_AI_POLAR_BIPOLAR = 0;
        public const int USB3106_AI_POLAR_UNIPOLAR = 1;
        /// <summary>
        /// AO declares a single range code, which fits USB3106_AO_CH_PARAM.nSampleRange.
        /// </summary>
        public const int USB3106_AO_SAMPRANGE_N10_P10V = 0;
        public const int USB3106_AO_SAMPMODE_ONE_DEMAND = 0;
        public const int USB3106_AO_SAMPMODE_ONE_HWTIMED = 1;
        public const int USB3106_AO_SAMPMODE_FINITE = 2;
        public const int USB3106_AO_SAMPMODE_CONTINUOUS = 3;
        public const int USB3106_AO_CLKSRC_LOCAL = 0;
        public const int USB3106_AO_CLKSRC_CLKIN = 1;
        public const int USB3106_AO_TRIGDIR_FALLING = 0;
        public const int USB3106_AO_TRIGDIR_RISING = 1;
        public const int USB3106_AO_TRIGDIR_CHANGE = 2;
        public const int USB3106_AO_POLAR_BIPOLAR = 0;
        public const int USB3106_AO_POLAR_UNIPOLAR = 1;
        /// <summary>
        /// Codes for USB3106_CTR_PARAM.nPulseDir.
        /// </summary>
        public const int USB3106_CTR_PULSEDIR_FALLING = 0;
        public const int USB3106_CTR_PULSEDIR_RISING = 1;
        public const int USB3106_CTR_PULSEDIR_CHANGE = 2;
        /// <summary>
        /// The three codes are consecutive, and each exceeds int.MaxValue (2147483647), so they are
        /// declared uint.
        /// </summary>
        public const uint ERROR_NO_AVAILABLE_SAMPS = 3758096385;
        public const uint ERROR_TASK_FAIL = 3758096386;
        public const uint ERROR_RATE_OVER_RANGE = 3758096387;
        /// <summary>
        /// Program passes index 0 with bUsePhysIdx false and treats (IntPtr)(-1) as failure.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DEV_Create")]
        public static extern IntPtr USB3106_DEV_Create(uint nDeviceIdx, bool bUsePhysIdx);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DEV_GetCount")]
        public static extern uint USB3106_DEV_GetCount();
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DEV_GetCurrentIdx")]
        public static extern bool USB3106_DEV_GetCurrentIdx(IntPtr hDevice, ref uint pLgcIdx, ref uint pPhysIdx);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DEV_GetSpeed")]
        public static extern bool USB3106_DEV_GetSpeed(IntPtr hDevice, ref uint pSpeed);
        /// <summary>
        /// Program calls this last, after USB3106_AI_StopTask and USB3106_AI_ReleaseTask.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DEV_Release")]
        public static extern bool USB3106_DEV_Release(IntPtr hDevice);
        /// <summary>
        /// The bool return uses the default marshaling of a 4-byte Win32 BOOL, as do the other
        /// bool-returning imports here. pSampEvent takes an event handle, which Program creates
        /// with CreateEvent and waits on between reads.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_InitTask")]
        public static extern bool USB3106_AI_InitTask(IntPtr hDevice, ref USB3106_AI_PARAM pAIParam, IntPtr pSampEvent);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_StartTask")]
        public static extern bool USB3106_AI_StartTask(IntPtr hDevice);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_SendSoftTrig")]
        public static extern bool USB3106_AI_SendSoftTrig(IntPtr hDevice);
        /// <summary>
        /// Fills a caller-owned USB3106_AI_STATUS through ref.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_GetStatus")]
        public static extern bool USB3106_AI_GetStatus(IntPtr hDevice, ref USB3106_AI_STATUS pAIStatus);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_WaitUntilTaskDone")]
        public static extern bool USB3106_AI_WaitUntilTaskDone(IntPtr hDevice, double fTimeout);
        /// <summary>
        /// No array length is passed, so the caller must size fAnlgArray. Program allocates
        /// nSampsPerChan × nSampChanCount doubles and asks for nSampsPerChan per channel.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_ReadAnalog")]
        public static extern bool USB3106_AI_ReadAnalog(IntPtr hDevice, double[] fAnlgArray, uint nReadSampsPerChan, ref uint pSampsPerChanRead, ref uint pAvailSampsPerChan, double fTimeout);
        /// <summary>
        /// Same shape as ReadAnalog, but it fills raw short codes, which USB3106_AI_ScaleBinToVolt
        /// can turn into volts.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_ReadBinary")]
        public static extern bool USB3106_AI_ReadBinary(IntPtr hDevice, short[] nBinArray, uint nReadSampsPerChan, ref uint pSampsPerChanRead, ref uint pAvailSampsPerChan, double fTimeout);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_StopTask")]
        public static extern bool USB3106_AI_StopTask(IntPtr hDevice);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_ReleaseTask")]
        public static extern bool USB3106_AI_ReleaseTask(IntPtr hDevice);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_GetMainInfo")]
        public static extern bool USB3106_AI_GetMainInfo(IntPtr hDevice, ref USB3106_AI_MAIN_INFO pMainInfo);
        /// <summary>
        /// Fills range details for one channel and one range code. Program queries channel 0 with
        /// N10_P10V.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_GetVoltRangeInfo")]
        public static extern bool USB3106_AI_GetVoltRangeInfo(IntPtr hDevice, uint nChannel, uint nSampleRange, ref USB3106_AI_VOLT_RANGE_INFO pRangeInfo);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_GetRateInfo")]
        public static extern bool USB3106_AI_GetRateInfo(IntPtr hDevice, ref USB3106_AI_SAMP_RATE_INFO pRateInfo);
        /// <summary>
        /// Needs no device handle, only a range-info struct and the arrays. The destination comes
        /// before the source in both scale directions: volts then codes here, codes then volts in
        /// ScaleVoltToBin. The number converted comes back in pSampsScaled.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_ScaleBinToVolt")]
        public static extern bool USB3106_AI_ScaleBinToVolt(ref USB3106_AI_VOLT_RANGE_INFO pRangeInfo, IntPtr pGainInfo, double[] fVoltArray, short[] nBinArray, uint nScaleSamps, ref uint pSampsScaled);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_ScaleVoltToBin")]
        public static extern bool USB3106_AI_ScaleVoltToBin(ref USB3106_AI_VOLT_RANGE_INFO pRangeInfo, IntPtr pGainInfo, short[] nBinArray, double[] fVoltArray, uint nScaleSamps, ref uint pSampsScaled);
        /// <summary>
        /// These four calls and the AO equivalents below take the whole parameter struct by ref, so
        /// the struct's field order is their contract.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_VerifyParam")]
        public static extern bool USB3106_AI_VerifyParam(IntPtr hDevice, ref USB3106_AI_PARAM pAIParam);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_LoadParam")]
        public static extern bool USB3106_AI_LoadParam(IntPtr hDevice, ref USB3106_AI_PARAM pAIParam);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_SaveParam")]
        public static extern bool USB3106_AI_SaveParam(IntPtr hDevice, ref USB3106_AI_PARAM pAIParam);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AI_ResetParam")]
        public static extern bool USB3106_AI_ResetParam(IntPtr hDevice, ref USB3106_AI_PARAM pAIParam);
        /// <summary>
        /// Mirrors USB3106_AI_InitTask for output, taking a USB3106_AO_PARAM and an event handle.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_InitTask")]
        public static extern bool USB3106_AO_InitTask(IntPtr hDevice, ref USB3106_AO_PARAM pAOParam, IntPtr pSampEvent);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_StartTask")]
        public static extern bool USB3106_AO_StartTask(IntPtr hDevice);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_SendSoftTrig")]
        public static extern bool USB3106_AO_SendSoftTrig(IntPtr hDevice);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_GetStatus")]
        public static extern bool USB3106_AO_GetStatus(IntPtr hDevice, ref USB3106_AO_STATUS pAOStatus);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_WaitUntilTaskDone")]
        public static extern bool USB3106_AO_WaitUntilTaskDone(IntPtr hDevice, double fTimeout);
        /// <summary>
        /// Like AI ReadAnalog, the caller sizes fAnlgArray, and the written and available counts
        /// come back through ref.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_WriteAnalog")]
        public static extern bool USB3106_AO_WriteAnalog(IntPtr hDevice, double[] fAnlgArray, uint nWriteSampsPerChan, ref uint pSampsPerChanWritten, ref uint pAvailSampsPerChan, double fTimeout);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_WriteBinary")]
        public static extern bool USB3106_AO_WriteBinary(IntPtr hDevice, short[] nBinArray, uint nWriteSampsPerChan, ref uint pSampsPerChanWritten, ref uint pAvailSampsPerChan, double fTimeout);
        /// <summary>
        /// Takes only an array and no count, so its required length is set by the caller.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_ReadbackAnalog")]
        public static extern bool USB3106_AO_ReadbackAnalog(IntPtr hDevice, double[] fAnlgArray);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_ReadbackBinary")]
        public static extern bool USB3106_AO_ReadbackBinary(IntPtr hDevice, short[] nBinArray);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_StopTask")]
        public static extern bool USB3106_AO_StopTask(IntPtr hDevice);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_ReleaseTask")]
        public static extern bool USB3106_AO_ReleaseTask(IntPtr hDevice);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_GetMainInfo")]
        public static extern bool USB3106_AO_GetMainInfo(IntPtr hDevice, ref USB3106_AO_MAIN_INFO pMainInfo);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_GetVoltRangeInfo")]
        public static extern bool USB3106_AO_GetVoltRangeInfo(IntPtr hDevice, uint nChannel, uint nSampleRange, ref USB3106_AO_VOLT_RANGE_INFO pRangeInfo);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_GetRateInfo")]
        public static extern bool USB3106_AO_GetRateInfo(IntPtr hDevice, ref USB3106_AO_SAMP_RATE_INFO pRateInfo);
        /// <summary>
        /// Unlike the AI scale functions, the AO pair has no pGainInfo argument.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_ScaleBinToVolt")]
        public static extern bool USB3106_AO_ScaleBinToVolt(ref USB3106_AO_VOLT_RANGE_INFO pRangeInfo, double[] fVoltArray, short[] nBinArray, uint nScaleSamps, ref uint pSampsScaled);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_ScaleVoltToBin")]
        public static extern bool USB3106_AO_ScaleVoltToBin(ref USB3106_AO_VOLT_RANGE_INFO pRangeInfo, short[] nBinArray, double[] fVoltArray, uint nScaleSamps, ref uint pSampsScaled);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_VerifyParam")]
        public static extern bool USB3106_AO_VerifyParam(IntPtr hDevice, ref USB3106_AO_PARAM pAOParam);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_LoadParam")]
        public static extern bool USB3106_AO_LoadParam(IntPtr hDevice, ref USB3106_AO_PARAM pAOParam);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_SaveParam")]
        public static extern bool USB3106_AO_SaveParam(IntPtr hDevice, ref USB3106_AO_PARAM pAOParam);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_AO_ResetParam")]
        public static extern bool USB3106_AO_ResetParam(IntPtr hDevice, ref USB3106_AO_PARAM pAOParam);
        /// <summary>
        /// Counter calls select the counter through nChannel on every call, from InitTask to
        /// ReleaseTask.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_CTR_InitTask")]
        public static extern bool USB3106_CTR_InitTask(IntPtr hDevice, uint nChannel, ref USB3106_CTR_PARAM pCTRParam);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_CTR_StartTask")]
        public static extern bool USB3106_CTR_StartTask(IntPtr hDevice, uint nChannel);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_CTR_ReadCounter")]
        public static extern bool USB3106_CTR_ReadCounter(IntPtr hDevice, uint nChannel, ref uint pCountVal);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_CTR_StopTask")]
        public static extern bool USB3106_CTR_StopTask(IntPtr hDevice, uint nChannel);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_CTR_ReleaseTask")]
        public static extern bool USB3106_CTR_ReleaseTask(IntPtr hDevice, uint nChannel);
        /// <summary>
        /// DIO calls select a port through nPort. With USB3106_DIO_MAX_PORTS at 2, that means port
        /// 0 or 1.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DIO_InitTask")]
        public static extern bool USB3106_DIO_InitTask(IntPtr hDevice, uint nPort, ref USB3106_DIO_PARAM pDIOParam);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DIO_GetParam")]
        public static extern bool USB3106_DIO_GetParam(IntPtr hDevice, uint nPort, ref USB3106_DIO_PARAM pDIOParam);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DIO_ReadPort")]
        public static extern bool USB3106_DIO_ReadPort(IntPtr hDevice, uint nPort, ref uint pPortData);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DIO_WritePort")]
        public static extern bool USB3106_DIO_WritePort(IntPtr hDevice, uint nPort, uint nPortData);
        /// <summary>
        /// No line count is passed with bLineDataArray, so the caller sizes it.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DIO_ReadLines")]
        public static extern bool USB3106_DIO_ReadLines(IntPtr hDevice, uint nPort, uint[] bLineDataArray);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DIO_WriteLines")]
        public static extern bool USB3106_DIO_WriteLines(IntPtr hDevice, uint nPort, uint[] bLineDataArray);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DIO_ReadLine")]
        public static extern bool USB3106_DIO_ReadLine(IntPtr hDevice, uint nPort, uint nLine, ref uint pLineData);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DIO_WriteLine")]
        public static extern bool USB3106_DIO_WriteLine(IntPtr hDevice, uint nPort, uint nLine, uint bLineData);
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_DIO_ReleaseTask")]
        public static extern bool USB3106_DIO_ReleaseTask(IntPtr hDevice, uint nPort);
        /// <summary>
        /// Six uints, 24 bytes. USB3106_AI_PARAM embeds sixteen of these inline.
        /// </summary>
        public struct USB3106_AI_CH_PARAM
        {
            public uint nChannel;
            public uint nSampleGain;
            public uint nRefGround;
            public uint nReserved0;
            public uint nReserved1;
            public uint nReserved2;
        }

        /// <summary>
        /// Fourteen uints filled by USB3106_AI_GetMainInfo.
        /// </summary>
        public struct USB3106_AI_MAIN_INFO
        {
            public uint nChannelCount;
            public uint nSampRangeCount;
            public uint nSampGainCount;
            public uint nCouplingCount;
            public uint nImpedanceCount;
            public uint nDepthOfMemory;
            public uint nSampResolution;
            public uint nSampCodeCount;
            public uint nTrigLvlResolution;
            public uint nTrigLvlCodeCount;
            public uint nReserved0;
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
        }

        /// <summary>
        /// Uses sixteen named slots instead of an array field, because an array field would be a
        /// reference, not inline storage. Layout trace: nSampChanCount at offset 0, then 16 × 24
        /// bytes of slots ending at 388, then five uints, which puts fSampleRate at 408. Inserting,
        /// removing or reordering any field, reserved ones included, shifts every later field the
        /// driver reads.
        /// </summary>
        public struct USB3106_AI_PARAM
        {
            public uint nSampChanCount;
            public USB3106_AI_CH_PARAM CHParam0;
            public USB3106_AI_CH_PARAM CHParam1;
            public USB3106_AI_CH_PARAM CHParam2;
            public USB3106_AI_CH_PARAM CHParam3;
            public USB3106_AI_CH_PARAM CHParam4;
            public USB3106_AI_CH_PARAM CHParam5;
            public USB3106_AI_CH_PARAM CHParam6;
            public USB3106_AI_CH_PARAM CHParam7;
            public USB3106_AI_CH_PARAM CHParam8;
            public USB3106_AI_CH_PARAM CHParam9;
            public USB3106_AI_CH_PARAM CHParam10;
            public USB3106_AI_CH_PARAM CHParam11;
            public USB3106_AI_CH_PARAM CHParam12;
            public USB3106_AI_CH_PARAM CHParam13;
            public USB3106_AI_CH_PARAM CHParam14;
            public USB3106_AI_CH_PARAM CHParam15;
            public uint nSampleSignal;
            public uint nSampleRange;
            public uint nReserved0;
            public uint nSampleMode;
            public uint nSampsPerChan;
            /// <summary>
            /// A double, unlike fTriggerLevel below, which is a 4-byte float. Program sets it to
            /// 1000.0.
            /// </summary>
            public double fSampleRate;
            public uint nClockSource;
            public uint bClockOutput;
            public uint nReserved1;
            public uint nReserved2;
            public uint bDTriggerEn;
            public uint nDTriggerDir;
            public uint bATriggerEn;
            public uint nATriggerDir;
            public uint nATrigChannel;
            public float fTriggerLevel;
            public uint nTriggerSens;
            public uint nDelaySamps;
            public uint nReserved3;
            public uint nReserved4;
            public uint nReserved5;
            public uint nReserved6;
            public uint nReserved7;
            public uint nReserved8;
        }

        /// <summary>
        /// Filled by USB3106_AI_GetRateInfo. The three doubles come first, then four uints.
        /// </summary>
        public struct USB3106_AI_SAMP_RATE_INFO
        {
            public double fMaxRate;
            public double fMinRate;
            public double fTimerBase;
            public uint nDivideMode;
            public uint nRateType;
            public uint nReserved0;
            public uint nReserved1;
        }

        /// <summary>
        /// Filled by USB3106_AI_GetStatus. The six uints before nSampsPerChanAcquired total 24
        /// bytes, so that 8-byte field sits at offset 24. AO_STATUS has the same position but
        /// declares it ulong instead of long.
        /// </summary>
        public struct USB3106_AI_STATUS
        {
            public uint bTaskDone;
            public uint bTriggered;
            public uint nTaskState;
            public uint nAvailSampsPerChan;
            public uint nMaxAvailSampsPerChan;
            public uint nBufSampsPerChan;
            public long nSampsPerChanAcquired;
            public uint nHardOverflowCnt;
            public uint nSoftOverflowCnt;
            public uint nInitTaskCnt;
            public uint nReleaseTaskCnt;
            public uint nStartTaskCnt;
            public uint nStopTaskCnt;
            public uint nTransRate;
            public uint nReserved0;
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
            public uint nReserved4;
        }

        /// <summary>
        /// Filled by USB3106_AI_GetVoltRangeInfo. fMaxVolt precedes fMinVolt, which Program prints
        /// in the opposite order.
        /// </summary>
        public struct USB3106_AI_VOLT_RANGE_INFO
        {
            public uint nSampleRange;
            public uint nReserved0;
            public double fMaxVolt;
            public double fMinVolt;
            public double fAmplitude;
            public double fHalfOfAmp;
            public double fCodeWidth;
            public double fOffsetVolt;
            public double fOffsetCode;
            /// <summary>
            /// Sixteen sbyte fields stored contiguously as individual members, keeping the struct
            /// blittable. Read them in numeric order to get the 16 bytes in sequence.
            /// </summary>
            public sbyte strDesc0;
            public sbyte strDesc1;
            public sbyte strDesc2;
            public sbyte strDesc3;
            public sbyte strDesc4;
            public sbyte strDesc5;
            public sbyte strDesc6;
            public sbyte strDesc7;
            public sbyte strDesc8;
            public sbyte strDesc9;
            public sbyte strDesc10;
            public sbyte strDesc11;
            public sbyte strDesc12;
            public sbyte strDesc13;
            public sbyte strDesc14;
            public sbyte strDesc15;
            public uint nPolarity;
            public uint nCodeCount;
            /// <summary>
            /// Signed, unlike the uint nCodeCount above it.
            /// </summary>
            public int nMaxCode;
            public int nMinCode;
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
            public uint nReserved4;
        }

        /// <summary>
        /// A per-channel enable flag plus a range code, padded with four reserved uints to 24
        /// bytes.
        /// </summary>
        public struct USB3106_AO_CH_PARAM
        {
            public uint bChannelEn;
            public uint nSampleRange;
            public uint nReserved0;
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
        }

        public struct USB3106_AO_MAIN_INFO
        {
            public uint nChannelCount;
            public uint nSampRangeCount;
            public uint nSampGainCount;
            public uint nCouplingCount;
            public uint nImpedanceCount;
            public uint nDepthOfMemory;
            public uint nSampResolution;
            public uint nSampCodeCount;
            public uint nTrigLvlResolution;
            public uint nTrigLvlCodeCount;
            public uint nReserved0;
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
        }

        /// <summary>
        /// Has two fixed channel slots and, unlike USB3106_AI_PARAM, no channel-count field, so
        /// each slot's bChannelEn has to be set in the struct itself.
        /// </summary>
        public struct USB3106_AO_PARAM
        {
            public USB3106_AO_CH_PARAM CHParam0;
            public USB3106_AO_CH_PARAM CHParam1;
            public uint nSampleMode;
            public uint nSampsPerChan;
            public double fSampleRate;
            public uint nClockSource;
            public uint bClockOutput;
            public uint bRegenModeEn;
            public uint nReserved0;
            public uint bDTriggerEn;
            public uint nDTriggerDir;
            public uint nTriggerSens;
            public uint nDelaySamps;
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
            public uint nReserved4;
            public uint nReserved5;
            public uint nReserved6;
        }

        /// <summary>
        /// Same layout as USB3106_AI_SAMP_RATE_INFO, with its reserved fields numbered from 1.
        /// </summary>
        public struct USB3106_AO_SAMP_RATE_INFO
        {
            public double fMaxRate;
            public double fMinRate;
            public double fTimerBase;
            public uint nDivideMode;
            public uint nRateType;
            public uint nReserved1;
            public uint nReserved2;
        }

        /// <summary>
        /// Same shape as USB3106_AI_STATUS, with underflow counters in place of overflow counters
        /// and an unsigned 64-bit acquired count.
        /// </summary>
        public struct USB3106_AO_STATUS
        {
            public uint bTaskDone;
            public uint bTriggered;
            public uint nTaskState;
            public uint nAvailSampsPerChan;
            public uint nMaxAvailSampsPerChan;
            public uint nBufSampsPerChan;
            public ulong nSampsPerChanAcquired;
            public uint nHardUnderflowCnt;
            public uint nSoftUnderflowCnt;
            public uint nInitTaskCnt;
            public uint nReleaseTaskCnt;
            public uint nStartTaskCnt;
            public uint nStopTaskCnt;
            public uint nTransRate;
            public uint nReserved0;
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
            public uint nReserved4;
        }

        /// <summary>
        /// Field-for-field the same layout as USB3106_AI_VOLT_RANGE_INFO, declared separately for
        /// the AO calls.
        /// </summary>
        public struct USB3106_AO_VOLT_RANGE_INFO
        {
            public uint nSampleRange;
            public uint nReserved0;
            public double fMaxVolt;
            public double fMinVolt;
            public double fAmplitude;
            public double fHalfOfAmp;
            public double fCodeWidth;
            public double fOffsetVolt;
            public double fOffsetCode;
            public sbyte strDesc0;
            public sbyte strDesc1;
            public sbyte strDesc2;
            public sbyte strDesc3;
            public sbyte strDesc4;
            public sbyte strDesc5;
            public sbyte strDesc6;
            public sbyte strDesc7;
            public sbyte strDesc8;
            public sbyte strDesc9;
            public sbyte strDesc10;
            public sbyte strDesc11;
            public sbyte strDesc12;
            public sbyte strDesc13;
            public sbyte strDesc14;
            public sbyte strDesc15;
            public uint nPolarity;
            public uint nCodeCount;
            public int nMaxCode;
            public int nMinCode;
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
            public uint nReserved4;
        }

        /// <summary>
        /// Passed with a counter index to USB3106_CTR_InitTask.
        /// </summary>
        public struct USB3106_CTR_PARAM
        {
            public uint nPulseDir;
            public uint bInitReset;
            public uint bFullReset;
            public uint nReserved0;
            public uint nReserved1;
            public uint nReserved2;
        }

        /// <summary>
        /// Eight byte flags fill offsets 0 to 7, so nReserved0 starts at offset 8 with no padding,
        /// for 20 bytes in total.
        /// </summary>
        public struct USB3106_DIO_PARAM
        {
            public byte bOutputEn0;
            public byte bOutputEn1;
            public byte bOutputEn2;
            public byte bOutputEn3;
            public byte bOutputEn4;
            public byte bOutputEn5;
            public byte bOutputEn6;
            public byte bOutputEn7;
            public uint nReserved0;
            public uint nReserved1;
            public uint nReserved2;
        }
    }
}
