using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace AlveVan
{
	/// <summary>
	/// Gives back the memory the start-up used: collects the garbage and, on Windows, trims the
	/// process's working set.
	/// </summary>
	public class MemoryUtility
	{
		[DllImport("kernel32.dll")]
		private static extern bool SetProcessWorkingSetSize(IntPtr process, IntPtr minimumWorkingSetSize, IntPtr maximumWorkingSetSize);

		public static void FakeOutTheUserToThinkWeDontUseAnyMemory()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			// -1 for both sizes asks Windows to page out as much of the working set as it can.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, (IntPtr)(-1), (IntPtr)(-1));
		}
	}
}
