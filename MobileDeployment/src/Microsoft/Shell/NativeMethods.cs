/*
 * Splits a command-line string into arguments with the shell's CommandLineToArgvW and copies each
 * native string into a managed array. LocalFree runs in a finally block, so the native block is
 * released whether the copy succeeds or throws. The file also declares a message-handler delegate
 * that takes a WM value and two pointer arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Interop;
using System.Windows.Media.Effects;

namespace Microsoft.Shell
{
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static class NativeMethods
    {
        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "CommandLineToArgvW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr _CommandLineToArgvW([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string cmdLine, out int numArgs);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
        private static extern System.IntPtr _LocalFree(IntPtr hMem);

        public static string[] CommandLineToArgvW(string cmdLine)
        {
            IntPtr argv = IntPtr.Zero;
            try
            {
                int numArgs = 0;

                argv = _CommandLineToArgvW(cmdLine, out numArgs);
                // A zero pointer means the split failed, and the failure is raised as a
                // Win32Exception.
                if (argv == IntPtr.Zero)
                {
                    throw new System.ComponentModel.Win32Exception();
                }
                var result = new string[numArgs];

                for (int i = 0; i < numArgs; ++i)
                {
                    // argv points to numArgs consecutive pointers, so entry i sits at i times the
                    // pointer size, for example byte 16 for i = 2 in a 64-bit process.
                    IntPtr currArg = Marshal.ReadIntPtr(argv, i * Marshal.SizeOf(typeof(IntPtr)));
                    result[i] = Marshal.PtrToStringUni(currArg);
                }

                return result;
            }
            finally
            {
                _LocalFree(argv);
            }
        }

        public delegate IntPtr MessageHandler(WM uMsg, IntPtr wParam, IntPtr lParam, out bool handled);
    }
}
