/*
 * Declares the Windows API entry points the program calls through P/Invoke: window showing in
 * user32, and opening and viewing file mappings in kernel32.
 */
using System;
using System.Runtime.InteropServices;

namespace Caldaria.Utilities.Win32Api
{
    /// <summary>
    /// The Windows API calls the program makes, by P/Invoke into user32 and kernel32.
    /// </summary>
    public class NTKernel
    {
        public const uint File_Map_All_Access = 0xF001F;

        public enum ShowWindowCommand
        {
            SW_SHOWMINIMIZED = 2,
            SW_RESTORE = 9
        }

        [DllImport("user32")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr OpenFileMapping(uint dwDesiredAccess, bool bInheritHandle, string lpName);

        /// <summary>
        /// SetLastError lets CreateView read the failure code with Marshal.GetLastWin32Error when
        /// this returns IntPtr.Zero; the 64-bit offset comes split into high and low 32-bit halves.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        internal static extern IntPtr MapViewOfFile(IntPtr hFileMappingObject, uint dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, UIntPtr dwNumberOfBytesToMap);
    }
}
