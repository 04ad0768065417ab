using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Core
{
    /// <summary>
    /// Throws when a debugger is detected, using several independent checks.
    /// </summary>
    internal sealed class DebuggerDetector
    {
        [StructLayout(LayoutKind.Sequential)]
        internal sealed class ProcessBasicInformation
        {
            internal IntPtr ExitStatus;
            internal IntPtr PebBaseAddress;
            internal IntPtr AffinityMask;
            internal IntPtr BasePriority;
            internal IntPtr UniqueProcessId;
            internal IntPtr InheritedFromUniqueProcessId;
        }        
        
        internal const uint ProcessQueryInformation = 1024u;
        internal const uint ProcessDupHandle        = 64u;
        internal const int ProcessBasicInformationClass = 0;
        private static bool debuggerWindowFound;

        /// <summary>
        /// These delegates let native functions found at runtime with GetProcAddress be called from
        /// managed code.
        /// </summary>
        internal delegate int QueryProcessInformationHandler(IntPtr ProcessHandle, int ProcessInformationClass, DebuggerDetector.ProcessBasicInformation ProcessInformation, uint ProcessInformationLength, out uint ReturnLength);

        internal delegate int QueryDebugPortHandler(IntPtr ProcessHandle, int ProcessInformationClass, out uint debugPort, uint ProcessInformationLength, out uint ReturnLength);

        internal delegate int RemoteDebuggerCheck(IntPtr hProcess, ref int pbDebuggerPresent);

        internal delegate int DebuggerCheck();

        internal delegate int EnumWindowsCallback(IntPtr wnd, IntPtr lParam);

        internal delegate void DebugOutputWriter([MarshalAs(UnmanagedType.LPStr)] string lpOutputString);

        internal delegate int WindowEnumerator(DebuggerDetector.EnumWindowsCallback lpEnumFunc, IntPtr lParam);

        [DllImport("kernel32.dll", EntryPoint = "SetLastError", ExactSpelling = true)]
        internal static extern void SetLastError(uint dwErrCode);
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", ExactSpelling = true)]
        internal static extern int CloseHandle(IntPtr hObject);
        [DllImport("kernel32.dll", EntryPoint = "OpenProcess", ExactSpelling = true)]
        internal static extern IntPtr OpenProcess(uint dwDesiredAccess, int bInheritHandle, uint dwProcessId);
        [DllImport("kernel32.dll", EntryPoint = "GetCurrentProcessId", ExactSpelling = true)]
        internal static extern uint GetCurrentProcessId();
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr LoadLibrary(string lpFileName);
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, ExactSpelling = true)]
        internal static extern DebuggerDetector.QueryProcessInformationHandler GetQueryProcessInformation(IntPtr hModule, string procName);
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, ExactSpelling = true)]
        internal static extern DebuggerDetector.QueryDebugPortHandler GetQueryDebugPort(IntPtr hModule, string procName);
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, ExactSpelling = true)]
        internal static extern DebuggerDetector.RemoteDebuggerCheck GetRemoteDebuggerCheck(IntPtr hModule, string procName);
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, ExactSpelling = true)]
        internal static extern DebuggerDetector.DebuggerCheck GetDebuggerCheck(IntPtr hModule, string procName);
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, ExactSpelling = true)]
        internal static extern DebuggerDetector.DebugOutputWriter GetDebugOutputWriter(IntPtr hModule, string procName);
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, ExactSpelling = true)]
        internal static extern DebuggerDetector.WindowEnumerator GetWindowEnumerator(IntPtr hModule, string procName);
        [DllImport("user32.dll", EntryPoint = "GetClassName", CharSet = CharSet.Auto)]
        internal static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
        
        /// <summary>
        /// EnumWindows callback. Returning 0 stops the enumeration once a matching class name is
        /// found, and returning 1 continues it.
        /// </summary>
        private static int CheckWindowClass(IntPtr hWnd, IntPtr lParam)
        {
            string[] classNames = new string[]
            {
                PageManager.Base64DecodeString("anVtcGVjZmxhbGxiYWNrc2VnbWVudHwctens.UYUtscyFQSFqYVGIXJA")
            };
            string className = DebuggerDetector.GetWindowClassName(hWnd);
            foreach (string name in classNames)
            {
                if (string.Compare(className, name, true) == 0)
                {
                    DebuggerDetector.debuggerWindowFound = true;
                    return 0;
                }
            }
            return 1;
        }                
        
        internal static string GetWindowClassName(IntPtr hWnd)
        {
            // The buffer holds 260 characters, and longer class names are truncated.
            StringBuilder builder = new StringBuilder(260);
            DebuggerDetector.GetClassName(hWnd, builder, builder.Capacity);
            return builder.ToString();
        }        
        
        internal static void ThrowIfDebugged()
        {
            if (DebuggerDetector.IsDebugged())
            {
                string detail = PageManager.Base64DecodeString("d3Jpa2NiKXBiaG9ud3R8c3BtYXUqKXF0dGNhWnJXIUdIUSFsT1JJU0tBUUd3RVJuXFtVQR+qxZ#vo+7Vn2LD33YitKjLlqUfhrTgn4znvl5w");
                throw new Exception(string.Concat(PageManager.Base64DecodeString("MQ43QKauQQUcJkl792shek9gXUhNDQl932fugkgwaQlfUkFVniBQSDpgPQUiayJkGlBibCYgZ3izW0JqHVuUMm9tQE51Sy8bi5Ypm3VHaENrZjgsfV+fjFBrdEtLWkUZN1p#wXctfjp48kxeXjI1UCYJEjuRPxCLQjERcVg"), detail));
            }
        }                
        
        /// <summary>
        /// Checks in order: the managed debugger flag, a native local check, a remote check on its
        /// own process handle, a close of an invalid handle, then a window class scan. Any
        /// exception ends in false.
        /// </summary>
        internal static bool IsDebugged()
        {
            bool detected;
            try
            {
                if (Debugger.IsAttached)
                {
                    detected = true;
                    return detected;
                }
                IntPtr kernelModule = DebuggerDetector.LoadLibrary(PageManager.Base64DecodeString("a2VybmVsMzIuZGxs"));
                DebuggerDetector.DebuggerCheck debuggerCheck = DebuggerDetector.GetDebuggerCheck(kernelModule, PageManager.Base64DecodeString("X2dkIGd3cyRiP0c="));
                if (debuggerCheck != null && debuggerCheck() != 0)
                {
                    detected = true;
                }
                else
                {
                    uint processId = DebuggerDetector.GetCurrentProcessId();
                    // 1024 is PROCESS_QUERY_INFORMATION.
                    IntPtr processHandle = DebuggerDetector.OpenProcess(1024u, 0, processId);
                    if (processHandle != IntPtr.Zero)
                    {
                        try
                        {
                            DebuggerDetector.RemoteDebuggerCheck remoteCheck = DebuggerDetector.GetRemoteDebuggerCheck(kernelModule, PageManager.Base64DecodeString("X2dkIGd3cyRiPmpqdEU="));
                            if (remoteCheck != null)
                            {
                                int debuggerPresent = 0;
                                if (remoteCheck(processHandle, ref debuggerPresent) != 0 && debuggerPresent != 0)
                                {
                                    detected = true;
                                    return detected;
                                }
                            }
                        }
                        finally
                        {
                            // The handle is closed even when the remote check returns early.
                            DebuggerDetector.CloseHandle(processHandle);
                        }
                    }
                    bool closeFailed = false;
                    // The exception path only triggers when something turns the invalid-handle
                    // close into an exception. A plain return value never sets closeFailed.
                    try
                    {
                        DebuggerDetector.CloseHandle((IntPtr)305419896);
                    }
                    catch
                    {
                        closeFailed = true;
                    }
                    if (closeFailed)
                    {
                        detected = true;
                    }
                    else
                    {
                        try
                        {
                            IntPtr userModule = DebuggerDetector.LoadLibrary(PageManager.Base64DecodeString("dXNlcjMyLmRsbA"));
                            DebuggerDetector.WindowEnumerator windowEnumerator = DebuggerDetector.GetWindowEnumerator(userModule, PageManager.Base64DecodeString("QEZORFtyJXI+aTVS"));
                            if (windowEnumerator != null)
                            {
                                // The flag is static, so it is reset before each enumeration.
                                DebuggerDetector.debuggerWindowFound = false;
                                windowEnumerator(new DebuggerDetector.EnumWindowsCallback(DebuggerDetector.CheckWindowClass), IntPtr.Zero);
                                if (DebuggerDetector.debuggerWindowFound)
                                {
                                    detected = true;
                                    return detected;
                                }
                            }
                        }
                        catch
                        {
                        }
                        detected = false;
                    }
                }
            }
            catch
            {
                detected = false;
            }

            return detected;
        }
    }
}
