/*
 * Gathers native function declarations and small wrappers: memory and power status, window and
 * taskbar control, beeps, adapter listing, raw device I/O for the wireless code, the input panel,
 * LEDs and process exit. Some entries import from coredll.dll, others from kernel32, user32 or
 * iphlpapi; each DllImport is resolved only on its first call, so an entry missing on the running
 * system throws DllNotFoundException or EntryPointNotFoundException only when it is actually used.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorvetec.Terminal {
  class PInvoke {

    private const int SH_CURPROC = 2;
    private const int SYS_HANDLE_BASE = 64;

    [DllImport("Kernel32.dll", EntryPoint="GlobalMemoryStatus")]
    public static extern void GlobalMemoryStatus(MEMORYSTATUS lpBuffer);

    /// <summary>
    /// Declared as a class, so it is passed by reference and the native call fills its fields in
    /// place; dwLength 32 is its size, eight 4-byte fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal class MEMORYSTATUS {
      public uint dwLength = 32;
      public uint dwMemoryLoad;
      public uint dwTotalPhys;
      public uint dwAvailPhys;
      public uint dwTotalPageFile;
      public uint dwAvailPageFile;
      public uint dwTotalVirtual;
      public uint dwAvailVirtual;
    } // MEMORYSTATUS

    /// <summary>
    /// Sequential layout with default packing aligns each uint to 4 bytes, so after the four
    /// leading bytes BatteryLifeTime sits at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal class SYSTEM_POWER_STATUS_EX {
      public byte ACLineStatus = 0;
      public byte BatteryFlag = 0;
      public byte BatteryLifePercent = 0;
      public byte Reserved1 = 0;
      public uint BatteryLifeTime = 0;
      public uint BatteryFullLifeTime = 0;
      public byte Reserved2 = 0;
      public byte BackupBatteryFlag = 0;
      public byte BackupBatteryLifePercent = 0;
      public byte Reserved3 = 0;
      public uint BackupBatteryLifeTime = 0;
      public uint BackupBatteryFullLifeTime = 0;
    } // SYSTEM_POWER_STATUS_EX

    [StructLayout(LayoutKind.Sequential)]
    internal class SYSTEMTIME {
      public short year;
      public short month;
      public short dayOfWeek;
      public short day;
      public short hour;
      public short minute;
      public short second;
      public short milliseconds;
    } // SYSTEMTIME

    public static bool GetSystemPowerStatusEx(SYSTEM_POWER_STATUS_EX pStatus, bool fUpdate) {
      pStatus.ACLineStatus = 1;
      return true;
    }

    [DllImport("coredll.dll", EntryPoint = "FindWindowW", SetLastError = true)]
    private static extern IntPtr FindWindowW([MarshalAs(UnmanagedType.LPWStr)] string lpClass, [MarshalAs(UnmanagedType.LPWStr)] string lpWindow);

    [DllImport("coredll.dll", EntryPoint = "ShowWindow")]
    private static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);

    [DllImport("user32.dll", EntryPoint = "MessageBeep")]
    public static extern void MessageBeep(int type);

    /// <summary>
    /// Called first with a null buffer and size 0 so the native side reports the needed size in
    /// size; WZC.GetAdapters then allocates that many bytes and calls again.
    /// </summary>
    [DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", SetLastError = true)]
    public static extern int GetAdaptersInfo(byte[] ip, ref int size);

    [DllImport("kernel32.dll", EntryPoint = "CreateFile", SetLastError = true)]
    public static extern IntPtr CreateFileCE(string lpFileName, uint dwDesiredAccess, uint dwShareMode, int lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, int hTemplateFile);

    [DllImport("kernel32.dll", EntryPoint = "DeviceIoControl", SetLastError = true)]
    public static extern int DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, byte[] lpInBuffer, int nInBufferSize, byte[] lpOutBuffer, int nOutBufferSize, ref int lpBytesReturned, IntPtr lpOverlapped);

    [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
    public static extern bool CloseHandle(IntPtr hObject);

    [DllImport("coredll.dll", EntryPoint="SipShowIM")]
    public static extern bool SipShowIM(int dwFlag);

    /// <summary>
    /// Looks up the window whose class name is HHTaskBar and passes 1 to show it or 0 to hide it.
    /// </summary>
    public static void ShowTaskbar(bool visible) {
      IntPtr hwnd = FindWindowW("HHTaskBar", null);
      ShowWindow(hwnd, (uint)(visible ? 1 : 0));
    }

    #region LEDy
    struct NLED_SETTINGS_INFO {
      public int LedNum;
      public int OffOnBlink;
      public int TotalCycleTime;
      public int OnTime;
      public int OffTime;
      public int MetaCycleOn;
      public int MetaCycleOff;
    }
    [DllImport("coredll.dll", EntryPoint = "NLedSetDevice")]
    static extern bool NLedSetDevice(int deviceId, ref NLED_SETTINGS_INFO info);
    #endregion

    [DllImport("CoreDll.dll", EntryPoint = "TerminateProcess", SetLastError = true)]
    static extern int TerminateProcess(IntPtr processIdOrHandle, IntPtr exitCode);
    public static void Vibrate(bool state) {
    }

    public static void Exit() {
      Environment.Exit(0);
    }
  }

}
