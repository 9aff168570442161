/*
 * Declares P/Invoke bindings to user32 window functions: EnumWindows calls the CallBack once per
 * top-level window until it returns false, and GetWindowTextLength and GetWindowText read a
 * window's title into a StringBuilder.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Six.Ironruby
{
    public class ProcessInfo
    {
        public delegate bool CallBack(int hwnd, int lParam);

        [DllImport("user32", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int EnumWindows(CallBack callback, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError=true)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("User32.dll")]
        public static extern Int32 SetForegroundWindow(int hWnd);
        
        public ProcessInfo() {
        }
    }
}
