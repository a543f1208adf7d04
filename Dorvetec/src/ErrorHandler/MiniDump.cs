/*
 * Writes a dump of the current process to fault.dmp in the writable data directory through
 * dbghelp's MiniDumpWriteDump. A full-memory dump or a normal dump is chosen by the caller's flag.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Dorvetec.ServiceProvider;

namespace Dorvetec.ErrorHandler
{
	class MiniDump
	{
		/// <summary>
		/// Create a new mindidump file
		/// </summary>
		public static void Create(bool full)
		{
			IntPtr exceptionPtrs = Marshal.GetExceptionPointers();
			Process process = Process.GetCurrentProcess();
			// The path is joined by plain concatenation, so WritableDataDir is expected to end
			// with a directory separator; FileMode.Create replaces any earlier dump.
			using (FileStream fstream = new FileStream(DorvetecEnv.WritableDataDir + "fault.dmp", FileMode.Create))
			{
				// The exception, user-stream and callback parameters are all zero, so the dump
				// carries no exception record or extra streams.
				MiniDumpWriteDump(process.Handle, process.Id, fstream.SafeFileHandle.DangerousGetHandle(), (full ? MINIDUMP_TYPE.MiniDumpWithFullMemory : MINIDUMP_TYPE.MiniDumpNormal), IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
			}
		}

		[DllImport("dbghelp.dll")]
		static extern bool MiniDumpWriteDump(IntPtr hProcess, Int32 ProcessId, IntPtr hFile, MINIDUMP_TYPE DumpType, IntPtr ExceptionParam, IntPtr UserStreamParam, IntPtr CallackParam);

		/// <summary>
		/// The values are bit flags that can be combined; Create uses only MiniDumpNormal and
		/// MiniDumpWithFullMemory.
		/// </summary>
		internal enum MINIDUMP_TYPE
		{
			MiniDumpNormal = 0,
			MiniDumpWithDataSegs = 1,
			MiniDumpWithFullMemory = 2,
			MiniDumpWithHandleData = 4,
			MiniDumpFilterMemory = 8,
			MiniDumpScanMemory = 16,
			MiniDumpWithUnloadedModules = 32,
			MiniDumpWithIndirectlyReferencedMemory = 64,
			MiniDumpFilterModulePaths = 128,
			MiniDumpWithProcessThreadData = 256,
			MiniDumpWithPrivateReadWriteMemory = 512,
			MiniDumpWithoutOptionalData = 1024,
			MiniDumpWithFullMemoryInfo = 2048,
			MiniDumpWithThreadInfo = 4096,
			MiniDumpWithCodeSegs = 8192
		}
	}
}
