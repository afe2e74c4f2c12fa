/*
 * Keeps a TcpClient link to the IP given to Start, retrying once a second on a background thread.
 * Whatever each NetworkStream.Read returns, with NUL bytes turned into spaces, goes to the PLC HMI
 * and log events. Text the HMI raises on transHmiPlc is written to the stream by HmiRecv and
 * SocketSend while Common.bSbPlcStat is true, and each write is logged under a label from
 * PlcSendLog. m_Stream marks the link: SocketClose nulls it, SocketConn connects only while it is
 * null, and SocketRecv loops while it is set. RcvMsgEdit separately cuts 36-byte frames starting
 * with HEADER1 or HEADER2 out of collected text; this class does not call it.
 */
using System;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using System.IO;
using System.Net;
using System.Net.Sockets;

namespace CLTS
{
    public class PlcPort : IChatPeer
    {

        /// <summary>
        /// Tag for this class's log writes.
        /// </summary>
        private const string TASK = "PLC SB";


        /// <summary>
        /// Here used only as the 100 ms pause before a reconnect.
        /// </summary>
        private const int CONSTRCVSIZE = 100;

        

        #region  헤드

        /// <summary>
        /// RcvMsgEdit starts a frame at the first of these two strings; TcpRecvLog gives a named
        /// label only to HEADER1.
        /// </summary>
        private const string HEADER1 = "YHRTC01";
        private const string HEADER2 = "YPPCS01";
        
        #endregion

        private Thread m_Th;
        bool m_isRunning = false;
        bool m_Connecting = false;
        /// <summary>
        /// Set by Stop; SocketConn then returns and its loop ends, so SocketRecv's catch cannot
        /// reconnect.
        /// </summary>
        bool m_isStopped = false;


        TcpClient m_Tcpc;
        /// <summary>
        /// Non-null means a usable link; it is set only after Connect and GetStream succeed, and
        /// SocketClose nulls it.
        /// </summary>
        NetworkStream m_Stream;

        string m_ServerIP;
        int m_ServerPort;


        public PlcPort()
        {          
            // Each instance built this way answers transHmiPlc messages through HmiRecv.
            EventTrans.transHmiPlc += new TransEventHandler(HmiRecv);
        }


        ~PlcPort()
        {
            // On finalization, Stop closes the stream and client and aborts the connect thread.
            Stop();
        }

        /// <summary>
        /// Returns false if already running. Unlike DxPort, a link failure does not reset
        /// m_isRunning; only Stop does, so Start runs again only after Stop.
        /// </summary>
        public bool Start(string IPAddr, int PortNo)
        {
            try
            {

           
                if (m_isRunning) return false;
                m_ServerIP = IPAddr;
                m_ServerPort = PortNo;
                // Cleared before the thread starts so SocketConn's first check passes after an
                // earlier Stop.
                m_isStopped = false;
                m_Th = new Thread(new ThreadStart(this.SocketConn));
                m_Th.IsBackground = true;
                m_Th.Start();
                // Set after Thread.Start returns; if that throws, the catch returns false and the
                // flag stays false.
                m_isRunning = true;
                return true;
            }
            catch (System.Exception e)
            {
                
                strLogMsg = "PLC 통신 스레드 시작 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                return false;
            }
        }

        /// <summary>
        /// Closes the stream before the client and aborts the connect thread; the result only
        /// reflects m_isRunning. The receive thread does not reconnect after Stop.
        /// </summary>
        public bool Stop()
        {
            // Set first, so a reader whose Read fails on the close below reaches SocketConn and
            // returns without reconnecting.
            m_isStopped = true;
            if (m_Stream != null)
            {
                m_Stream.Close();
                m_Stream = null;
            }
            if (m_Tcpc != null)
            {
                m_Tcpc.Close();
                m_Tcpc = null;
            }

            if (m_Th != null)
            {
                // Aborts only the connect thread; the reader ends through the closed stream.
                m_Th.Abort();
                m_Th = null;
            }
            m_Connecting = false;


            if (m_isRunning == false) return false;
            m_isRunning = false;
            return true;
        }


        /// <summary>
        /// Logs, clears Common.bSbPlcStat and m_Connecting, raises an alarm through LogManage, and
        /// returns true even when a close threw.
        /// </summary>
        public bool SocketClose()
        {
            try
            {

                if (m_Tcpc != null)
                {
                    m_Tcpc.Close();
                    m_Tcpc = null;
                }
                if (m_Stream != null)
                {
                    m_Stream.Close();
                    m_Stream = null;
                }
                strLogMsg = "PLC 소켓 종료!!";
                log.LogWrite(TASK, strLogMsg);

                // With the flag false, SocketSend refuses every message until SocketConn sets it
                // again.
                Common.bSbPlcStat = false;
                m_Connecting = false;
                log.AlarmMsg("2005");
            }
            catch (System.Exception e)
            {
                strLogMsg = "PLC 통신 Socket 종료 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
            return true;
        }

        IPEndPoint iep;
        
        /// <summary>
        /// Retries every second. A new TcpClient is built per attempt; the 5 s send timeout makes a
        /// stalled write throw instead of blocking the HMI event thread. A write failure and a read
        /// failure together connect once (the check and the set are one step, and a link already
        /// made is kept); after Stop nothing connects.
        /// </summary>
        public void SocketConn()
        {
            lock (this)
            {
                if (m_Connecting || m_isStopped || m_Stream != null) return;
                m_Connecting = true;
            }

            while (!m_isStopped)
            {

                try
                {
                    m_Tcpc = new TcpClient();
                    // IPAddress.Parse needs a literal address; a host name throws FormatException,
                    // which is logged and retried each second until Stop.
                    iep = new IPEndPoint(IPAddress.Parse(m_ServerIP), m_ServerPort);
                    m_Tcpc.Connect(iep);
                    // Only the send timeout is set; Read in SocketRecv still waits without limit
                    // for data or a close.
                    m_Tcpc.SendTimeout = 5000;
                    // m_Stream is set before Common.bSbPlcStat, and SocketSend needs both.
                    m_Stream = m_Tcpc.GetStream();
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 성공";
                    log.LogWrite(TASK, strLogMsg);
                    log.AlarmMsg("2016");
                    Common.bSbPlcStat = true;

                    // The reader is not stored; it ends when its loop or a catch returns.
                    Thread thRead = new Thread(new ThreadStart(SocketRecv));
                    thRead.IsBackground = true;
                    thRead.Start();

                    break;
                }
                catch (System.Exception e)
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 실패 Message[" + e.Message + "]";
                    log.LogErrorWrite(TASK, strLogMsg);
                    Common.bSbPlcStat = false;
                    // The closed client stays in m_Tcpc until the next attempt replaces it, while
                    // m_Stream stays null.
                    if (m_Tcpc != null) m_Tcpc.Close();     // 실패한 TcpClient 의 핸들을 놓는다
                    // One second between attempts.
                    Thread.Sleep(1000);
                }

            }
            // Reached after a success and after Stop, outside the lock.
            m_Connecting = false;
        }

        /// <summary>
        /// Ignores intFlag and always returns false.
        /// </summary>
        public bool SocketConn(int intFlag)
        {
            return false;
        }


        public bool SocketSend(string sndMsg)
        {

            int intSize = sndMsg.Length;
            byte[] bytTcpData = new byte[intSize];

            // Refuses while the link is down or reconnecting: SocketClose clears the flag and only
            // a successful SocketConn sets it.
            if (Common.bSbPlcStat == false)
            {
                return false;
            }

            bytTcpData.Initialize();
            if (m_Stream != null)
            {

                bytTcpData = Encoding.Default.GetBytes(sndMsg);

                try
                {

                    m_Stream.Write(bytTcpData, 0, bytTcpData.Length);
                    // Example: "YPPCT03" plus 13 more ASCII characters is 20 bytes, logged as that
                    // code's label, then " SIZE[ 20]" and the message in brackets.
                    strLogMsg = PlcSendLog(bytTcpData.Length, sndMsg) + " SIZE[" + bytTcpData.Length.ToString().PadLeft(3) + "] [" + sndMsg + "]";
                    log.LogPlcSBIFWrite(TASK, strLogMsg);
                    LogSend(strLogMsg);
                    return true;
                }
                catch (System.Exception e)
                {
                    strLogMsg = "PLC송신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                    log.LogErrorWrite(TASK, strLogMsg);
                    // A failed write triggers a reconnect on a background thread.
                    SocketClose();
                    System.Threading.Thread.Sleep(CONSTRCVSIZE);
                    new Thread(SocketConn) { IsBackground = true }.Start();
                }
            }
            // False when the stream is null or the write threw.
            return false;
        }

        public void SocketRecv()
        {

            try
            {

                // Ends when SocketClose on another thread nulls m_Stream; a Read blocked at that
                // moment fails into a catch.
                while (m_Stream != null)
                {

                    // Reads at most intRcvSize bytes (66 unless RcvMsgEdit changed it), so one
                    // message can arrive over several reads, or several in one; each read is
                    // forwarded as it is.
                    byte[] bytRecd = new byte[intRcvSize];
                    // Read returns 0 when the PLC closes the link.
                    int bytesRead = m_Stream.Read(bytRecd, 0, bytRecd.Length);

                    // 소켓 종료
                
                    if (bytesRead <= 0)
                    {
                        strLogMsg = "BYTE[" + bytesRead + "]";
                        log.LogPlcSBIFWrite(TASK, strLogMsg);
                        // Seven spaces match no code, so TcpRecvLog yields its default label.
                        TcpRecvLog(bytesRead, "".PadRight(7));

                        SocketClose();
                        System.Threading.Thread.Sleep(CONSTRCVSIZE);
                        SocketConn();
                        // The reconnect has started a new reader, so this one returns.
                        return;
                    }

                    // Scans the whole buffer, but only the first bytesRead bytes are decoded
                    // below.
                    for (int i=0;i<bytRecd.Length;i++)
                    {
                        if (bytRecd[i] == 0)
                        {
                            bytRecd[i] = 32;
                        }
                    }
                    // The bytes passed on are the decoded text encoded again, not the bytes read.
                    string strRcdMsg = Encoding.Default.GetString(bytRecd, 0, bytesRead);
                    bytRecd = Encoding.Default.GetBytes(strRcdMsg);
                    HmiSend(strRcdMsg, bytRecd);
                    LogSend(strRcdMsg);
                    log.LogPlcSBIFWrite(TASK, strRcdMsg);
                }
            }

            catch (System.Net.Sockets.SocketException e)
            {
                strLogMsg = "PLC수신 SocketException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
            catch (System.IO.IOException e)
            {
                strLogMsg = "PLC수신 IOException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
            catch (System.Exception e)
            {
                // Other exceptions are only logged, with no close or reconnect, and the reader
                // ends.
                strLogMsg = "PLC수신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        public void SndMsg_Edit(string sndMsg)
        {
        }

        /// <summary>
        /// Read size for SocketRecv; RcvMsgEdit sets it to the bytes its frame still needs.
        /// </summary>
        private int intRcvSize = 66;
        /// <summary>
        /// Text collected across RcvMsgEdit calls until a frame is cut out; cleared on errors and
        /// when no header is found.
        /// </summary>
        string strRcvBuf;


        private string strLogMsg = "";
        LogManage log = new LogManage();

        /// <summary>
        /// Header positions come from string IndexOf but index buf, the encoded bytes, so the two
        /// agree only while every character before them encodes to one byte.
        /// </summary>
        public void RcvMsgEdit(int intReadSize, string strRcvMsg)
        {
            try
            {
                int intReadPos = 0;
                int intReadStartPos = 0;
                // 수신 받은 데이타를 버퍼에 쌓는다.
                strRcvBuf += strRcvMsg;

                byte[] buf = new byte[intReadSize];
                buf = Encoding.Default.GetBytes(strRcvBuf);
                int intStartHeader1 = strRcvBuf.IndexOf(HEADER1, 0);
                int intStartHeader2 = strRcvBuf.IndexOf(HEADER2, 0);

                if (intStartHeader1 >= 0 && intStartHeader2 >= 0)
                {
                    // The earliest header wins: with HEADER2 at 3 and HEADER1 at 40, the frame
                    // starts at 3.
                    if (intStartHeader1 < intStartHeader2) intReadStartPos = intStartHeader1;
                    else intReadStartPos = intStartHeader2;
                }
                else if (intStartHeader1 >= 0 && intStartHeader2 < 0)
                {
                    intReadStartPos = intStartHeader1;
                }
                else if (intStartHeader1 < 0 && intStartHeader2 >= 0)
                {
                    intReadStartPos = intStartHeader2;
                }
                else
                {
                    // With no header anywhere, the collected text is discarded and 30 bytes are
                    // asked for.
                    strRcvBuf = "";
                    intRcvSize = 30;
                    return;
                }

                int intPacketCnt = buf.Length - intReadStartPos;

                // Fewer than 30 bytes after the header are kept from the header on, and the next
                // read asks for the rest.
                if (intPacketCnt < 30)
                {
                    strRcvBuf = strRcvBuf.Substring(intReadStartPos);
                    intRcvSize = 30 - intPacketCnt;
                    return;
                }

                // A frame is 36 bytes from its header; counts of 30 to 35 fall to the else branch
                // below.
                intReadPos = 36;
                // The length from the header, not the whole buffer, must hold the 36-byte frame.
                if (intPacketCnt >= intReadPos)
                {
                    string strCommand = "";
                    byte[] bytCommand = new byte[intReadPos];
                    // Example: 50 bytes collected with the header at 4 give 46 from the header, so
                    // bytes 4 to 39 form the frame and 10 remain.
                    strCommand = Encoding.Default.GetString(buf, intReadStartPos, intReadPos);
                    bytCommand = Encoding.Default.GetBytes(strCommand);
                    // The first seven characters, the header, pick the label.
                    strLogMsg = TcpRecvLog(7, strCommand.Substring(0, 7)) + " SIZE[" + bytCommand.Length.ToString().PadLeft(3) + "] [" + strCommand + "]";
                    log.LogPlcSBIFWrite(TASK, strLogMsg);

                    strRcvBuf = "";
                    HmiSend(strCommand, bytCommand);
                    if (intPacketCnt > intReadPos)
                    {
                        // Continuing the example, the last 10 bytes are kept and intRcvSize
                        // becomes 10.
                        strRcvBuf = Encoding.Default.GetString(buf, intReadStartPos + intReadPos, buf.Length - intReadStartPos - intReadPos);
                        intRcvSize = buf.Length - intReadStartPos - intReadPos;
                    }
                    else
                    {
                        strRcvBuf = "";
                        intRcvSize = 30;
                    }

                }
                else
                {
                    // The buffer is not cut to the header here, so text before it stays collected;
                    // 32 bytes from the header ask for 4 more.
                    intRcvSize = intReadPos - intPacketCnt;
                }
            }
            catch (System.Exception e)
            {
                strRcvBuf = "";
                strLogMsg = "PLC수신편집 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        public void HmiRecv(TransEventArgs args)
        {

            string Msg = args.TransMsg;
            // SocketSend's result is not used; a message given while the link is down is dropped
            // with no log entry.
            SocketSend(Msg);

        }

        public void HmiSend(string strMsg, byte[] bytMsg)
        {
            EventTrans.OnTransPlcHmi(new TransEventArgs() { TransMsg = strMsg, TransByte = bytMsg });
        }
        public void HmiSend(string strMsg)
        {
            EventTrans.OnTransPlcHmi(new TransEventArgs() { TransMsg = strMsg});
        }
        public void LogSend(string strMsg)
        {
            EventTrans.OnTransPlcLog(new TransEventArgs() { TransMsg = strMsg});
        }

        /// <summary>
        /// Labels an outgoing message by its first seven characters, or the whole message when it
        /// is shorter; PadRight(10) pads short labels but does not cut long ones.
        /// </summary>
        public string PlcSendLog(int intSize,string strMsg)
        {
            string strTmpLog = "송신 ";
            string strTmpBuf = "";
            
            try
            {
                // intSize is a byte count, so a message of seven or more bytes but fewer
                // characters throws in Substring, and the catch leaves only the padded prefix.
                if (intSize >= 7)
                {
                    strTmpBuf = strMsg.Substring(0, 7);
                }
                else
                {
                    strTmpBuf = strMsg;
                }
                switch (strTmpBuf)
                {
                    case "YPPCT01":
                        strTmpLog += "S/B 송신";
                        break;
                    case "YPPCT02":
                        strTmpLog += "S/B 차상국모드";
                        break;
                    case "YPPCT03":
                        strTmpLog += "S/B AUTO 모드";
                        break;
                    
                    default:
                        strTmpLog += "기타로그";
                        break;
                }
            }
            catch (System.Exception e)
            {
                strLogMsg = "S/B 송신 로그 기록 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
            return strTmpLog.PadRight(10);
            
        }

        /// <summary>
        /// Same scheme for received text; HEADER1 is the only code with its own label.
        /// </summary>
        public string TcpRecvLog(int intSize, string strMsg)
        {
            string strTmpLog = "수신 ";
            string strTmpBuf = "";
            try
            {
                // Same byte-count rule as PlcSendLog: a shorter string throws and the padded
                // prefix alone is returned.
                if (intSize >= 7)
                {
                    strTmpBuf = strMsg.Substring(0, 7);
                }
                else
                {
                    strTmpBuf = strMsg;
                }
                switch (strTmpBuf)
                {
                    case HEADER1 :

                        strTmpLog += "S/B 정보";
                        break;
                 
                    default:
                        strTmpLog += "기타로그";
                        break;
                }
            }
            catch (System.Exception e)
            {
                strLogMsg = "S/B 수신 로그 기록 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
            return strTmpLog.PadRight(10);

        }
       
    }
}
