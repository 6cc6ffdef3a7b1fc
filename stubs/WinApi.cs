// Stand-in for user32's SendMessage, which Mono on Linux lacks: it sends nothing and returns 0.
using System;

namespace Dorrotec
{
    public static class WinApi
    {
        public static int SendMessage(IntPtr hWnd, uint msg, int wParam, uint lParam)
        {
            return 0;
        }
    }
}
