/*
 * Connects port threads and forms through static events with no sender. Each public OnTrans method
 * hands its event and arguments to Raise, which calls the subscribers in order on the caller's
 * thread. Because the events are static, a subscriber stays referenced and keeps being called
 * until it removes the same delegate it added, which is why CommStat unsubscribes on close.
 */
using System;

namespace CLTS
{
    /// <summary>
    /// 송수신 이벤트 데이터
    /// </summary>
    public class TransEventArgs : EventArgs
    {
        /// <summary>
        /// The log events carry text only; DyPort.LogSend sets TransMsg and leaves TransByte null.
        /// </summary>
        public string TransMsg;
        public byte[] TransByte;
    }

    public delegate void TransEventHandler(TransEventArgs args);

    /// <summary>
    /// 통신 포트와 화면 사이의 송수신 이벤트
    /// </summary>
    public static class EventTrans
    {
        // 포트 -> 화면
        public static event TransEventHandler transTcpHmi;
        public static event TransEventHandler transDxHmi;
        public static event TransEventHandler transDzHmi;
        public static event TransEventHandler transLoadCellHmi;
        public static event TransEventHandler transPlcHmi;
        public static event TransEventHandler transPlcCDHmi;
        // 화면 -> 포트
        public static event TransEventHandler transHmiTcp;
        public static event TransEventHandler transHmiDz;
        public static event TransEventHandler transHmiDz2;
        public static event TransEventHandler transHmiLoadCell;
        public static event TransEventHandler transHmiPlc;
        public static event TransEventHandler transHmiPlcCD;
        // 통신 로그 (통신 상태 화면)
        public static event TransEventHandler transTcpLog;
        public static event TransEventHandler transDxLog;
        public static event TransEventHandler transDyLog;
        public static event TransEventHandler transDzLog;
        public static event TransEventHandler transLoadCellLog;
        public static event TransEventHandler transPlcLog;
        public static event TransEventHandler transPlcCDLog;

        /// <summary>
        /// Passing the event in as a parameter reads its delegate once, so a handler removed on
        /// another thread between the null check and the call cannot cause a null dereference; with
        /// no subscribers nothing happens.
        /// </summary>
        private static void Raise(TransEventHandler handler, TransEventArgs args)
        {
            // Handlers run synchronously on the raising thread, so a port's reader waits for them;
            // an exception thrown by one handler reaches the raiser, and the handlers after it are
            // not called.
            if (handler != null) handler(args);
        }

        public static void OnTransTcpHmi(TransEventArgs args) { Raise(transTcpHmi, args); }
        public static void OnTransDxHmi(TransEventArgs args) { Raise(transDxHmi, args); }
        public static void OnTransDzHmi(TransEventArgs args) { Raise(transDzHmi, args); }
        public static void OnTransLoadCellHmi(TransEventArgs args) { Raise(transLoadCellHmi, args); }
        public static void OnTransPlcHmi(TransEventArgs args) { Raise(transPlcHmi, args); }
        public static void OnTransPlcCDHmi(TransEventArgs args) { Raise(transPlcCDHmi, args); }
        public static void OnTransHmiTcp(TransEventArgs args) { Raise(transHmiTcp, args); }
        public static void OnTransHmiDz(TransEventArgs args) { Raise(transHmiDz, args); }
        public static void OnTransHmiDz2(TransEventArgs args) { Raise(transHmiDz2, args); }
        public static void OnTransHmiPlc(TransEventArgs args) { Raise(transHmiPlc, args); }
        public static void OnTransHmiPlcCD(TransEventArgs args) { Raise(transHmiPlcCD, args); }
        /// <summary>
        /// These seven feed CommStat, whose handlers format the line on the port thread and queue
        /// it to the UI thread.
        /// </summary>
        public static void OnTransTcpLog(TransEventArgs args) { Raise(transTcpLog, args); }
        public static void OnTransDxLog(TransEventArgs args) { Raise(transDxLog, args); }
        public static void OnTransDyLog(TransEventArgs args) { Raise(transDyLog, args); }
        public static void OnTransDzLog(TransEventArgs args) { Raise(transDzLog, args); }
        public static void OnTransLoadCellLog(TransEventArgs args) { Raise(transLoadCellLog, args); }
        public static void OnTransPlcLog(TransEventArgs args) { Raise(transPlcLog, args); }
        public static void OnTransPlcCDLog(TransEventArgs args) { Raise(transPlcCDLog, args); }
    }
}
