/*
 * Declares managed entry points into the native USB3106.DLL for finding a device, calibrating its
 * analog input and output, reading and setting device properties, file I/O and a few console and
 * timing helpers. Every call goes straight to the native export through DllImport, and this class
 * keeps no state of its own. Device calls take an IntPtr device handle. The file calls form a
 * sequence: USB3106_FILE_Create returns an IntPtr handle, which Read, Write, GetLength and
 * SetOffset use and which is finally given to USB3106_FILE_Release.
 */
using System;
using System.Runtime.InteropServices; //匯入這個才能連結Dll裡的funtion

namespace Sys
{
    /// <summary>
    /// A static holder made only of constants and extern declarations, so there is nothing to
    /// construct or dispose here; any handle it hands out stays owned by the caller.
    /// </summary>
    public class USB3106RSV
    {
        //--- File Open/Create Mode ---
        public const int USB3106_FILE_OPTMODE_CREATE_NEW = 1;
        public const int USB3106_FILE_OPTMODE_CREATE_ALWAYS = 2;
        /// <summary>
        /// These option values are what USB3106_FILE_Create expects as nOptMode; they are plain
        /// ints, so nothing stops an out-of-range value reaching the DLL.
        /// </summary>
        public const int USB3106_FILE_OPTMODE_OPEN_EXISTING = 3;
        public const int USB3106_FILE_OPTMODE_OPEN_ALWAYS = 4;

        //--- File Traget Position for Read/Write ---
        public const int USB3106_FILE_BASEMODE_BEGIN = 0;
        /// <summary>
        /// The base-mode values feed nBaseMode of USB3106_FILE_SetOffset and say where the signed
        /// offset is counted from.
        /// </summary>
        public const int USB3106_FILE_BASEMODE_CURRENT = 1;
        public const int USB3106_FILE_BASEMODE_END = 2;

        //--- Time Unit ---
        public const int USB3106_UNIT_TYPE_NS = 0;
        /// <summary>
        /// The unit codes run from 0 to 7 and are passed as nUnitType to USB3106_AUX_GetCPUTime.
        /// </summary>
        public const int USB3106_UNIT_TYPE_US = 1;
        public const int USB3106_UNIT_TYPE_MS = 2;
        public const int USB3106_UNIT_TYPE_S = 3;
        public const int USB3106_UNIT_TYPE_M = 4;
        public const int USB3106_UNIT_TYPE_H = 5;
        public const int USB3106_UNIT_TYPE_D = 6;
        public const int USB3106_UNIT_TYPE_AUTO = 7;

        //-----------------------------------------------------------------------------------------------
        //----- Interface Function
        //-----------------------------------------------------------------------------------------------
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_DEV_ConfigDialog(uint nDeviceIdx);           //開啟EEPROM編輯視窗

        /// <summary>
        /// pFoundCnt is passed by ref, so the caller's own uint variable receives the count. Each
        /// bool array element is marshaled with the default Win32 BOOL layout of four bytes.
        /// </summary>
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_DEV_Find(bool[] bLgcIdxList, bool[] bPhysIdxList, bool[] bUsedList, uint nDemandCnt, ref uint pFoundCnt);
        /*
        USB Device Found (Direct "Device" Function Supported Only)
        Param
            bLgcIdxList[16]     Logical Index (OPTIONAL, Param can be NULL)
            bPhysIdxList[16]    Physical Index (OPTIONAL, Param can be NULL)
            bUsedList[16]       Used Status [Out] (OPTIONAL, Param can be NULL)
            nDemandCnt          Max Number of boards to be found  
            pFoundCnt           Number of devices found [Out]
        Return
            Success ? TRUE : FALSE
        */
        //-----------------------------------------------------------------------------------------------
        //----- AI Function
        //-----------------------------------------------------------------------------------------------
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_AI_IsCaled(IntPtr hDevice, ref bool pCaled);    //傳入校正狀態
        /// <summary>
        /// Meant to pair with USB3106_AI_IsCaled, which reports the state through a ref bool rather
        /// than the return value. The return value only tells whether the call succeeded.
        /// </summary>
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_AI_SelfCal(IntPtr hDevice);                     //進行AD自我校正

        //-----------------------------------------------------------------------------------------------
        //----- AO Function
        //-----------------------------------------------------------------------------------------------
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_AO_IsCaled(IntPtr hDevice, ref bool pCaled);      //傳入校正狀態
        /// <summary>
        /// This is the analog output counterpart of the AI pair above, with the same split between
        /// the success flag and the ref status.
        /// </summary>
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_AO_SelfCal( IntPtr hDevice);                     //進行DA自我校正

        //-----------------------------------------------------------------------------------------------
        //----- Device Control/Interrupt Function
        //-----------------------------------------------------------------------------------------------
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_DEV_GetPhysIdx(IntPtr hDevice, ref uint pPhysIdx);      //取得目前所選擇的裝置的Index
        /// <summary>
        /// Takes the index by value, while USB3106_DEV_GetPhysIdx writes it into a ref uint.
        /// </summary>
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_DEV_SetPhysIdx(IntPtr hDevice, uint nPhysIdx);
        /// <summary>
        /// Fills three separate uints in the order DLL, driver, firmware, so the caller must pass
        /// three distinct variables.
        /// </summary>
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_DEV_GetVersion(IntPtr hDevice, ref uint pDllVer, ref uint pDriverVer, ref uint pFirmwareVer);      //取得Dll, Driver, Firmware版本
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_DEV_GetSerialNum(IntPtr hDevice, ref uint pSerialNum);      //取得目前所選擇的裝置的序號
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_DEV_GetUserPID(IntPtr hDevice, ref uint pUserPID);         //傳回裝置的PID設定
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_DEV_SetUserPID(IntPtr hDevice, uint nUserPID);             //傳入設定裝置的PID設定
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_DEV_GetPowerMode(IntPtr hDevice, ref uint pPowerMode);                //傳回Power Configuration設定
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_DEV_SetPower5VState(IntPtr hDevice, bool bEnable);
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_DEV_GetPower5VState(IntPtr hDevice, ref bool bEnable, ref bool pOverload);//傳入參數設定硬體開啟State與過載State

        //-----------------------------------------------------------------------------------------------
        //----- Data File I/O Function
        //-----------------------------------------------------------------------------------------------
        [DllImport("USB3106.DLL")]
        public static extern IntPtr USB3106_FILE_Create(String strFileName, int nOptMode);
        /// <summary>
        /// pDataBuffer is raw memory, so the caller must supply unmanaged or pinned memory of at
        /// least nSizeBytes that stays valid for the whole call.
        /// </summary>
        [DllImport("USB3106.DLL")]
        public static extern UInt32 USB3106_FILE_Read(IntPtr hFile, IntPtr pDataBuffer, UInt32 nSizeBytes);
        [DllImport("USB3106.DLL")]
        public static extern UInt32 USB3106_FILE_Write(IntPtr hFile, IntPtr pDataBuffer, UInt32 nSizeBytes);
        /// <summary>
        /// The length and SetOffset's offset are 64-bit, so files over 4 GB can be addressed. The
        /// offset is signed, so it can move backwards from the chosen base.
        /// </summary>
        [DllImport("USB3106.DLL")]
        public static extern UInt64 USB3106_FILE_GetLength(IntPtr hFile);
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_FILE_SetOffset(IntPtr hFile, Int64 nOffsetBytes, int nBaseMode);
        /// <summary>
        /// No CharSet is given, so the string is marshaled as an ANSI char pointer, as it is for
        /// USB3106_FILE_Create.
        /// </summary>
        [DllImport("USB3106.DLL")]
        public static extern UInt64 USB3106_FILE_GetDiskFreeBytes(String strDiskName);
        //strDiskName : %System:\\, "C:\\", "D:\\", "E:\\"...
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_FILE_Release(IntPtr hFile);

        //-----------------------------------------------------------------------------------------------
        //----- Interface Functions
        //-----------------------------------------------------------------------------------------------
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_AUX_kbhit();
        [DllImport("USB3106.DLL")]
        public static extern sbyte USB3106_AUX_getch();
        /// <summary>
        /// The delay is given in microseconds, so 1000 asks for one millisecond.
        /// </summary>
        [DllImport("USB3106.DLL")]
        public static extern bool USB3106_AUX_DelayTime(UInt32 nMicrosecond);
        /// <summary>
        /// EntryPoint binds this managed name to the export carrying the doubled prefix, so
        /// renaming the C# method does not change which export is loaded. strUnitType is a ref
        /// sbyte, which passes the address of a single byte.
        /// </summary>
        [DllImport("USB3106.DLL", EntryPoint = "USB3106_USB3106_AUX_GetCPUTime")]
        public static extern double USB3106_AUX_GetCPUTime(int nUnitType, ref int pRetUnitType, ref sbyte strUnitType);
    }
}
