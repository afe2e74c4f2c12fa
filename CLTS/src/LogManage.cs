/*
 * Appends timestamped lines to daily text files in a Log folder beside the executable, one file
 * per kind, and turns event and alarm codes into display text. Every public write method funnels
 * into Write, and Write and LogDel share one static lock, so writers on different threads never
 * interleave lines or race a deletion. EventMsg and AlarmMsg store the looked-up text in Common
 * and log it, with its code, to the general log.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CLTS
{
    /// <summary>
    /// 로그 파일 관리 (실행파일 옆 Log 폴더, 일자별 파일)와 화면 이벤트/알람 메세지
    /// </summary>
    public class LogManage
    {
        /// <summary>
        /// Static so that every LogManage instance, including the one each communication class
        /// creates for itself, waits on the same lock.
        /// </summary>
        private static readonly object objLock = new object();
        private static readonly string strLogDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        /// <summary>
        /// 이벤트(1000번대)와 알람(2000번대) 메세지
        /// </summary>
        private static readonly Dictionary<string, string> dicMsg = new Dictionary<string, string>
        {
            { "1000", "권상 작업지시를 수신하였습니다" },
            { "1001", "권하 작업지시를 수신하였습니다" },
            { "1002", "초기정보를 수신하였습니다" },
            { "1003", "작업실적 응답을 수신하였습니다" },
            { "1005", "권상실적을 송신하였습니다" },
            { "1006", "권하실적을 송신하였습니다" },
            { "1007", "작업지시를 요구하였습니다" },
            { "1012", "부기 정지를 요청하였습니다" },
            { "1013", "고장을 보고하였습니다" },
            { "1014", "수리를 보고하였습니다" },
            { "1015", "작업지시(9)를 요구하였습니다" },
            { "1016", "수동 모드 변경을 요청하였습니다" },
            { "1017", "자동 모드 변경을 요청하였습니다" },
            { "1019", "PLC 수동 신호를 요청하였습니다" },
            { "1020", "PLC 자동 신호를 요청하였습니다" },
            { "1021", "작업완료 지시를 수신하였습니다" },
            { "1022", "작업대기 지시를 수신하였습니다" },
            { "1023", "알 수 없는 작업구분의 지시입니다" },
            { "2001", "권상 상태가 아니므로 권상실적을 보낼 수 없습니다" },
            { "2002", "권하 상태가 아니므로 권하실적을 보낼 수 없습니다" },
            { "2003", "권상 위치가 허용범위를 벗어났습니다" },
            { "2004", "권하 위치가 허용범위를 벗어났습니다" },
            { "2005", "서버(PLC) 통신이 끊어졌습니다" },
            { "2010", "센서 통신이 끊어졌습니다" },
            { "2015", "서버 통신이 끊어져 송신할 수 없습니다" },
            { "2016", "통신이 연결되었습니다" },
        };

        /// <summary>
        /// Each kind names its own daily file, such as yyyyMMdd_Log.log or yyyyMMdd_Error.log.
        /// </summary>
        public void LogWrite(string strTask, string strMsg) { Write("Log", strTask, strMsg); }
        public void LogErrorWrite(string strTask, string strMsg) { Write("Error", strTask, strMsg); }
        public void LogTcpIFWrite(string strTask, string strMsg) { Write("TcpIF", strTask, strMsg); }
        public void LogPlcSBIFWrite(string strTask, string strMsg) { Write("PlcSBIF", strTask, strMsg); }
        public void LogPlcCDIFWrite(string strTask, string strMsg) { Write("PlcCDIF", strTask, strMsg); }

        /// <summary>
        /// 이벤트 메세지 설정 (코드 또는 문장)
        /// </summary>
        public void EventMsg(string strCode)
        {
            // A code not in the table, such as "OK", is stored as "OK" and logged as "[OK] OK".
            Common.EventMsg1 = MsgText(strCode);
            LogWrite("EVENT", "[" + strCode + "] " + Common.EventMsg1);
        }

        /// <summary>
        /// 알람 메세지 설정 (코드 또는 문장)
        /// </summary>
        public void AlarmMsg(string strCode)
        {
            Common.AlarmMsg1 = MsgText(strCode);
            LogWrite("ALARM", "[" + strCode + "] " + Common.AlarmMsg1);
        }

        private static string MsgText(string strCode)
        {
            string strText;
            // Codes missing from the table come back unchanged, which lets callers pass a sentence
            // instead of a code; a null code makes TryGetValue throw ArgumentNullException.
            return dicMsg.TryGetValue(strCode, out strText) ? strText : strCode;
        }

        /// <summary>
        /// intDays 일(음수) 이전의 로그 파일 삭제
        /// </summary>
        public void LogDel(int intDays)
        {
            // intDays is expected to be negative: -30 puts the limit 30 days before now, while a
            // positive value puts it in the future so that every file in the folder qualifies.
            DateTime dtLimit = DateTime.Now.AddDays(intDays);
            lock (objLock)
            {
                if (!Directory.Exists(strLogDir)) return;
                foreach (string strFile in Directory.GetFiles(strLogDir))
                {
                    // Age is taken from the file's last write time, not from the date in its name,
                    // and a failed deletion is not caught here.
                    if (File.GetLastWriteTime(strFile) < dtLimit) File.Delete(strFile);
                }
            }
        }

        private static void Write(string strKind, string strTask, string strMsg)
        {
            DateTime dtNow = DateTime.Now;
            // The time is read once per call, so the file name and the line's time stamp always
            // agree, even across midnight.
            string strFile = Path.Combine(strLogDir, dtNow.ToString("yyyyMMdd") + "_" + strKind + ".log");
            lock (objLock)
            {
                try
                {
                    // Recreates the folder if it was removed; does nothing when it already exists.
                    Directory.CreateDirectory(strLogDir);
                    // An IOException from either call is swallowed so a logging failure never
                    // reaches the caller; other exception types still propagate.
                    File.AppendAllText(strFile, dtNow.ToString("HH:mm:ss.fff") + " [" + strTask + "] " + strMsg + Environment.NewLine);
                }
                catch (IOException) { }
            }
        }
    }
}
