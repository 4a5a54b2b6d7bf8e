using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Threading;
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
    /// The application that SingleInstance starts: it is handed the command line of every later
    /// launch.
    /// </summary>
    public interface ISingleInstanceApp
    {
        bool SignalExternalCommandLineArgs(IList<string> args);
    }

    /// <summary>
    /// Keeps one instance of the application in the user's session. The first launch holds a named
    /// mutex and listens on a named pipe; a later launch sends its command line down the pipe and
    /// ends, and the first instance hands it to the application on the UI thread.
    /// </summary>
    public static class SingleInstance<TApplication>
        where TApplication : Application, ISingleInstanceApp
    {
        private static Mutex _SingleInstanceMutex;
        private static string _ChannelName;
        private static NamedPipeServerStream _PipeServer;

        /// <summary>
        /// True for the first instance, which then listens for later launches. A later launch sends
        /// its whole command line, program path first, to the first instance and gets false.
        /// </summary>
        public static bool InitializeAsFirstInstance(string uniqueName)
        {
            // Mutex names are local to the session; the user name keeps users of one session apart
            // and, with the session id, names the pipe, which is seen machine-wide.
            _ChannelName = uniqueName + ":" + Environment.UserName + ":" + System.Diagnostics.Process.GetCurrentProcess().SessionId;

            bool firstInstance;
            _SingleInstanceMutex = new Mutex(true, _ChannelName, out firstInstance);
            if (firstInstance)
            {
                Listen();
            }
            else
            {
                SignalFirstInstance(Environment.GetCommandLineArgs());
            }
            return firstInstance;
        }

        /// <summary>
        /// Releases the mutex and stops listening.
        /// </summary>
        public static void Cleanup()
        {
            if (_PipeServer != null)
            {
                _PipeServer.Dispose();
                _PipeServer = null;
            }
            if (_SingleInstanceMutex != null)
            {
                _SingleInstanceMutex.ReleaseMutex();
                _SingleInstanceMutex.Close();
                _SingleInstanceMutex = null;
            }
        }

        private static void SignalFirstInstance(string[] args)
        {
            try
            {
                using (var client = new NamedPipeClientStream(".", _ChannelName, PipeDirection.Out))
                {
                    client.Connect(5000);
                    var writer = new BinaryWriter(client);
                    writer.Write(args.Length);
                    foreach (string arg in args)
                    {
                        writer.Write(arg);
                    }
                    writer.Flush();
                }
            }
            catch (TimeoutException)
            {
                // The first instance didn't answer; this launch ends all the same.
            }
            catch (IOException)
            {
            }
        }

        private static void Listen()
        {
            var server = new NamedPipeServerStream(_ChannelName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            _PipeServer = server;
            server.BeginWaitForConnection(OnConnection, server);
        }

        private static void OnConnection(IAsyncResult result)
        {
            var server = (NamedPipeServerStream)result.AsyncState;
            try
            {
                server.EndWaitForConnection(result);
                var reader = new BinaryReader(server);
                var args = new List<string>();
                for (int count = reader.ReadInt32(); count > 0; count--)
                {
                    args.Add(reader.ReadString());
                }

                var application = Application.Current as TApplication;
                if (application != null)
                {
                    application.Dispatcher.BeginInvoke(new Func<IList<string>, bool>(application.SignalExternalCommandLineArgs), args);
                }
            }
            catch (ObjectDisposedException)
            {
                // Cleanup closed the pipe: stop listening.
                return;
            }
            catch (IOException)
            {
                // A launch that broke off; wait for the next.
            }
            server.Dispose();
            if (_PipeServer == server)
            {
                Listen();
            }
        }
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
