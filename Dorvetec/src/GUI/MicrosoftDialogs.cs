/*
 * Declares COM interop for the Windows shell progress dialog, plus a beep-type enum and a
 * parameterless delegate. IProgressDialog lists the dialog's methods. ProgressDialog ties that
 * interface to ProgressDialogClass as its coclass. PROGDLG_FLAGS and PDTIMER_FLAGS supply the flag
 * values those methods take. StartProgressDialog must come before the progress, line and cancel
 * calls, and StopProgressDialog closes the dialog again.
 */
using Dorvetec.ServiceProvider;
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Values follow the Win32 MessageBeep sound types, with Default as -1 selecting the simple
    /// beep.
    /// </summary>
    internal enum MessageBeepType
    {
        // Fields
        Default = -1,
        Error = 16,
        Information = 0x40,
        Ok = 0,
        Question = 0x20,
        Warning = 0x30
    }

    internal delegate void InvokeDelegate();

    /// <summary>
    /// The shell progress dialog's COM interface over IUnknown; the runtime calls its members
    /// through the COM vtable in declaration order, so reordering or inserting members would call
    /// the wrong slots.
    /// </summary>
    [ComImportAttribute]
    [GuidAttribute("EBBC7C04-315E-11D2-B62F-006097DF5BD4")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [ComConversionLoss]
    public interface IProgressDialog
    {
        /// <summary>
        /// hwndParent is the owning window handle, and dwFlags combines PROGDLG_FLAGS values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartProgressDialog([In] int hwndParent, [In, MarshalAs(UnmanagedType.IUnknown)] object punkEnableModless, [In] PROGDLG_FLAGS dwFlags, [In] IntPtr pvResevered);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopProgressDialog();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTitle([In, MarshalAs(UnmanagedType.LPWStr)] string pwzTitle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAnimation([In] int hInstAnimation, [In] int idAnimation);
        
        /// <summary>
        /// PreserveSig hands back the raw BOOL as an int instead of an HRESULT; nonzero means the
        /// user pressed Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        int HasUserCancelled();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetProgress([In] int dwCompleted, [In] int dwTotal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetProgress64([In, MarshalAs(UnmanagedType.Currency)] decimal ullCompleted, [In, MarshalAs(UnmanagedType.Currency)] decimal ullTotal);

        /// <summary>
        /// A nonzero fCompactPath asks the dialog to shorten pwzString as a path so that it fits on
        /// the line.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetLine([In] int dwLineNum, [In, MarshalAs(UnmanagedType.LPWStr)] string pwzString, [In] int fCompactPath, [In] IntPtr pvResevered);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCancelMsg([In, MarshalAs(UnmanagedType.LPWStr)] string pwzCancelMsg, [In] IntPtr pvResevered);
        
        /// <summary>
        /// Called with PDTIMER_RESET to restart the dialog's time-remaining estimate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Timer([In] PDTIMER_FLAGS dwTimerAction, [In] IntPtr pvResevered);
    }

    /// <summary>
    /// The shell progress dialog coclass as an interface, so that "new ProgressDialogClass()"
    /// creates the COM object.
    /// </summary>
    [ComImportAttribute]
    [GuidAttribute("EBBC7C04-315E-11D2-B62F-006097DF5BD4")]
    [CoClassAttribute(typeof(ProgressDialogClass))]
    public interface ProgressDialog : IProgressDialog
    {
    }

    /// <summary>
    /// COM-imported class whose GUID is the CLSID the runtime creates; its extern methods have no
    /// body and dispatch to that COM object. ContextSensitiveHelp and GetWindow are extra to
    /// IProgressDialog, and GetWindow returns the dialog's window handle.
    /// </summary>
    [ComImportAttribute]
    [GuidAttribute("F8383852-FCD3-11D1-A6B9-006097DF5BD4")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class ProgressDialogClass : ProgressDialog, IProgressDialog
    {

        /// Return Type: void
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ContextSensitiveHelp([In()] int fEnterMode);

        /// Return Type: void
        ///phwnd: HWND*
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetWindow(out int phwnd);

        /// Return Type: BOOL->int
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        public virtual extern int HasUserCancelled();

        /// Return Type: void
        ///hInstAnimation: int
        ///idAnimation: int
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAnimation([In()] int hInstAnimation, [In()] int idAnimation);

        /// Return Type: void
        ///pwzCancelMsg: LPCWSTR->WCHAR*
        ///pvResevered: LPVOID->void*
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCancelMsg([In()] [MarshalAs(UnmanagedType.LPWStr)] string pwzCancelMsg, [In()] System.IntPtr pvResevered);

        /// Return Type: void
        ///dwLineNum: DWORD->unsigned int
        ///pwzString: LPCWSTR->WCHAR*
        ///fCompactPath: BOOL->int
        ///pvResevered: LPVOID->void*
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLine([In()] int dwLineNum, [In()] [MarshalAs(UnmanagedType.LPWStr)] string pwzString, [In()] int fCompactPath, [In()] System.IntPtr pvResevered);

        /// Return Type: void
        ///dwCompleted: DWORD->unsigned int
        ///dwTotal: DWORD->unsigned int
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetProgress([In()] int dwCompleted, [In()] int dwTotal);

        /// Return Type: void
        ///ullCompleted: ULONGLONG->ULONGLONG
        ///ullTotal: ULONGLONG->ULONGLONG
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetProgress64([In()] [MarshalAs(UnmanagedType.Currency)] decimal ullCompleted, [In()] [MarshalAs(UnmanagedType.Currency)] decimal ullTotal);

        /// Return Type: void
        ///pwzTitle: LPCWSTR->WCHAR*
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTitle([In()] [MarshalAs(UnmanagedType.LPWStr)] string pwzTitle);

        /// Return Type: void
        ///hwndParent: HWND->HWND__*
        ///punkEnableModless: IUnknown*
        ///dwFlags: PROGDLG_FLAGS
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartProgressDialog([In()] int hwndParent, [In()] [MarshalAs(UnmanagedType.IUnknown)] object punkEnableModless, [In()] PROGDLG_FLAGS dwFlags, [In()] System.IntPtr pvResevered);

        /// Return Type: void
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopProgressDialog();

        /// Return Type: void
        ///dwTimerAction: PDTIMER_FLAGS
        ///pvResevered: LPVOID->void*
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Timer([In()] PDTIMER_FLAGS dwTimerAction, [In()] System.IntPtr pvResevered);
    }

    /// <summary>
    /// Bit values combined with | for StartProgressDialog; PROGDLG_NORMAL is zero, meaning no flag
    /// set. For example PROGDLG_MODAL | PROGDLG_AUTOTIME is 3.
    /// </summary>
    public enum PROGDLG_FLAGS
    {
        PROGDLG_AUTOTIME = 2,
        PROGDLG_MODAL = 1,
        PROGDLG_NOMINIMIZE = 8,
        PROGDLG_NOPROGRESSBAR = 0x10,
        PROGDLG_NORMAL = 0,
        PROGDLG_NOTIME = 4,
        // Vista and later.
        PROGDLG_MARQUEEPROGRESS = 0x20,

        // IE7 and later
        PROGDLG_NOCANCEL = 0x40,
    }

    /// <summary>
    /// Holds the only action Timer is given here, the reset.
    /// </summary>
    public enum PDTIMER_FLAGS
    {
        PDTIMER_RESET = 1
    }
}
