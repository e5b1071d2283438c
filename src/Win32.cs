/*
 * Declares P/Invoke signatures for user32's ReleaseCapture and SendMessage. SendMessage passes
 * wParam and lParam as 32-bit ints.
 */
using System;
using System.Runtime.InteropServices;

namespace DiskRecovery
{
    public static class Win32
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
    }
}
