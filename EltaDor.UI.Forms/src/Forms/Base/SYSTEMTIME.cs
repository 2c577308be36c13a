namespace EltaDor.UI.Forms.Base
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Win32 SYSTEMTIME structure that MainForm.SetLocalTime passes to Kernel32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }
}
