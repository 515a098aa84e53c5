using System;
using System.Runtime.InteropServices;

namespace SyroZo
{
    /// <summary>
    /// Stand-in for User32's GetAsyncKeyState where User32 does not exist (Mono on Linux): asks the
    /// X server, through libX11, whether Escape is held down. The server is asked at most every
    /// 20 ms, because the solver polls far more often than a key press lasts.
    /// </summary>
    internal static class X11KeyState
    {
        [DllImport("libX11")]
        static extern IntPtr XOpenDisplay(IntPtr displayName);
        [DllImport("libX11")]
        static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11")]
        static extern int XQueryKeymap(IntPtr display, byte[] keysReturn);

        static IntPtr display = IntPtr.Zero;
        static readonly byte[] keys = new byte[32];
        static int lastQuery;

        /// <summary>
        /// Returns −32767, GetAsyncKeyState's "down and pressed since the last call", while Escape
        /// (virtual-key 27, X keysym 0xff1b) is down, and 0 otherwise or for any other key.
        /// </summary>
        internal static short GetAsyncKeyState(int vKey)
        {
            if (vKey != 27 || Environment.TickCount - lastQuery < 20)
            {
                return 0;
            }
            lastQuery = Environment.TickCount;
            if (display == IntPtr.Zero)
            {
                display = XOpenDisplay(IntPtr.Zero);
            }
            if (display == IntPtr.Zero)
            {
                return 0;
            }
            byte keycode = XKeysymToKeycode(display, (IntPtr)0xff1b);
            XQueryKeymap(display, keys);
            return (keys[keycode / 8] & (1 << (keycode % 8))) != 0 ? (short)-32767 : (short)0;
        }
    }
}
