/*
 * Sets the system clock through kernel32 SetSystemTime, which reads the SystemTime fields as UTC.
 * Off Windows NT the call is skipped, and both a skip and a failed call are logged.
 */
using System;
using System.Runtime.InteropServices;

namespace CLTS
{
    /// <summary>
    /// Win32 SYSTEMTIME 구조체
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SystemTime
    {
        /// <summary>
        /// SetSystemTime reads eight 16-bit fields laid out sequentially in this order, so
        /// reordering them changes the time that gets set.
        /// </summary>
        public ushort year;
        public ushort month;
        public ushort dayOfWeek;
        public ushort day;
        public ushort hour;
        public ushort minute;
        public ushort second;
        public ushort milliseconds;
    }

    /// <summary>
    /// 시스템 시각 설정 (UTC, kernel32 SetSystemTime)
    /// </summary>
    public class TimeSet
    {
        private const string TASK = "TIME";
        private LogManage log = new LogManage();

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetSystemTime(ref SystemTime st);

        public void SetTime(SystemTime st)
        {
            string strTime = st.year + "/" + st.month + "/" + st.day + " " + st.hour + ":" + st.minute + ":" + st.second;
            // kernel32 가 없는 환경(Mono on Linux)에서는 시각을 바꾸지 않는다
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                log.LogWrite(TASK, "시각 설정 미지원 환경, 설정하지 않음 [" + strTime + "]");
                return;
            }
            if (!SetSystemTime(ref st))
            {
                // GetLastWin32Error holds this call's error because the import sets SetLastError.
                log.LogErrorWrite(TASK, "시각 설정 실패 [" + strTime + "] Error[" + Marshal.GetLastWin32Error() + "]");
            }
        }
    }
}
