/*
 * Exposes the user32 SetParent function, which moves a window under a new parent handle.
 */
using System.Runtime.InteropServices;

namespace WpfApplication2
{
    public class Win32Native
    {
        [DllImport("user32.dll")]
        public static extern nint SetParent(nint childPtr, nint parentPtr);
    }
}
