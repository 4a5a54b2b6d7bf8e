using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Security;
using System.ComponentModel;
using System.Windows.Interop;
using Microsoft.Win32.SafeHandles;

namespace Microsoft.Shell
{
    /// <summary>
    /// Defines the commands for the native calls.
    /// </summary>
    internal enum WM
    {
        NULL = 0x0000,
        DESTROY = 0x0002,
        COPYDATA = 0x004A,
        USER = 0x0400,
    }

    /// <summary>
    /// Skips the runtime security stack walk on each call into these native functions.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class NativeMethods
    {
        /// <summary>
        /// Matches the window-procedure hook shape, with handled reporting whether the message was
        /// consumed.
        /// </summary>
        public delegate IntPtr MessageHandler(WM uMsg, IntPtr wParam, IntPtr lParam, out bool handled);

        [DllImport("shell32.dll", EntryPoint = "CommandLineToArgvW", CharSet = CharSet.Unicode)]
        private static extern IntPtr _CommandLineToArgvW([MarshalAs(UnmanagedType.LPWStr)] string cmdLine, out int numArgs);

        [DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
        private static extern IntPtr _LocalFree(IntPtr hMem);

        public static string[] CommandLineToArgvW(string cmdLine)
        {
            IntPtr argv = IntPtr.Zero;
            try
            {
                int numArgs = 0;

                argv = _CommandLineToArgvW(cmdLine, out numArgs);
                // Zero means failure; Win32Exception takes its message from the last Win32 error.
                if (argv == IntPtr.Zero)
                {
                    throw new Win32Exception();
                }
                var result = new string[numArgs];

                for (int i = 0; i < numArgs; ++i)
                {
                    // argv is an array of pointers, so each entry lies one pointer size further
                    // along: 8 bytes apart in a 64-bit process and 4 in a 32-bit one.
                    IntPtr currArg = Marshal.ReadIntPtr(argv, i * Marshal.SizeOf(typeof(IntPtr)));
                    result[i] = Marshal.PtrToStringUni(currArg);
                }

                return result;
            }
            finally
            {
                // The argv block is one allocation that must be freed with LocalFree. This runs
                // even when the call failed and argv is still zero.
                _LocalFree(argv);
            }
        }
    }
}
