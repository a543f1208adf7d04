/*
 * Declares P/Invoke entry points for transactional file operations through the Windows Kernel
 * Transaction Manager. A handle from CreateTransaction is passed as the transaction argument to
 * CreateFileTransacted or DeleteFileTransactedW. The transaction is then ended with
 * CommitTransaction or RollbackTransaction and its handle released with CloseHandle.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Dorvetec.FileSystem
{
    static class KTM
    {
        [DllImport("kernel32.dll")]
        internal static extern bool DeleteFileTransactedW([MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr tx);

        [DllImport("kernel32.dll")]
        internal static extern SafeFileHandle CreateFileTransacted(
            String lpFileName,
            UInt32 dwDesiredAccess,
            UInt32 dwShareMode,
            IntPtr lpSecurityAttributes,
            UInt32 dwCreationDisposition,
            UInt32 dwFlagsAndAttributes,
            IntPtr hTemplateFile,
            IntPtr hTransaction,
            IntPtr pusMiniVersion,
            IntPtr pExtendedParameter
        );

        /// <summary>
        /// Releases the transaction handle once it has been committed or rolled back.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern bool CloseHandle(IntPtr tx);

        [DllImport("ktmw32.dll")]        
        internal static extern bool CommitTransaction(IntPtr tx);

        [DllImport("ktmw32.dll")]
        internal static extern bool RollbackTransaction(IntPtr tx);

        /// <summary>
        /// The ms argument is the transaction timeout in milliseconds, and description is a text
        /// label for the transaction.
        /// </summary>
        [DllImport("ktmw32.dll")]
        internal static extern IntPtr
            CreateTransaction(
                IntPtr security,
                IntPtr guid,
                int opts,
                int isolationLevel,
                int IsolationFlags,
                int ms,
                string description
            );
    }
}
