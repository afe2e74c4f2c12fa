/*
 * Keeps a TCP client link to the address given to Start, retrying once a second, and reads it one
 * byte at a time, cutting the stream at each 0x02 byte. A piece whose byte 22 is 0x03 carries
 * eight hex characters at bytes 14 to 21. These are scaled by Common.dblDZcal, shifted by
 * Common.intLaserZRevision2 and stored in Common.intDZ2, with Common.intDzRcvCnt2 reset. Text
 * raised on EventTrans.transHmiDz2 is sent to the same socket through HmiRecv and SocketSend. The
 * socket field is the connection marker: Stop and SocketClose null it and SocketConn connects only
 * while it is null, so the reader, a failed send and Start share one reconnect path.
 */
using System;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using System.Net;
using System.Net.Sockets;


namespace CLTS
{
    public class DzPort2
    {
        /// <summary>
        /// Tag for this class's log writes.
        /// </summary>
        private const string TASK = "Dz2";

        /// <summary>
        /// Used as the 100 ms pause before a reconnect and as the value RcvMsgEdit resets
        /// intRcvSize to.
        /// </summary>
        private const int CONSTRCVSIZE = 100;
        /// <summary>
        /// Non-null while a link is up or an attempt is running; SocketConn returns at once while
        /// it is set.
        /// </summary>
        Socket socket;

        private Thread m_Th;
        bool m_isRunning = false;
        bool m_Connecting = false;
        /// <summary>
        /// Set by Stop to end the retry loop and block new connects; Start clears it.
        /// </summary>
        bool m_isStopped = false;

        public TcpClient m_Tcpc;
        NetworkStream m_Stream;

        string m_ServerIP;
        int m_ServerPort;


        public DzPort2()
        {
            // Messages the HMI raises on transHmiDz2 reach HmiRecv and go out on the socket; the
            // other constructor does not subscribe.
            EventTrans.transHmiDz2 += new TransEventHandler(HmiRecv);
        }
        ~DzPort2()
        {
            Stop();
        }
        /// <summary>
        /// Because socket is already set, SocketConn returns at once until Stop or SocketClose
        /// clears it, and HMI messages are not subscribed.
        /// </summary>
        public DzPort2(Socket socket)
        {
            this.socket = socket;
        }
        public bool Start(string IPAddr, int PortNo)
        {
            try
            {
                // SocketClose also clears m_isRunning, so Start is accepted again after a dropped
                // link.
                if (m_isRunning) return false;
                m_ServerIP = IPAddr;
                m_ServerPort = PortNo;
                // Cleared before the thread starts so SocketConn's first check passes after an
                // earlier Stop.
                m_isStopped = false;
                m_Th = new Thread(new ThreadStart(this.SocketConn));
                m_Th.IsBackground = true;
                m_Th.Start();
                m_isRunning = true;
                return true;
            }
            catch (System.Exception e)
            {
                strLogMsg = "Dz2 통신 스레드 시작 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                return false;
            }
        }

        /// <summary>
        /// After Stop the reader does not reconnect, and Start can run again.
        /// </summary>
        public bool Stop()
        {
            // Set first: the close below makes the reader's Receive throw, and the SocketConn its
            // catch calls then returns.
            m_isStopped = true;
            if (socket != null)
            {
                socket.Close();
                // Cleared so a later Start's SocketConn passes its socket != null check.
                socket = null;
            }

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
                // Only the connect thread is aborted; the reader ends through the closed socket.
                m_Th.Abort();
                m_Th = null;
            }
            m_Connecting = false;

            if (m_isRunning == false) return false;
            m_isRunning = false;
            return true;
        }


        /// <summary>
        /// Closes the socket even when the sensor has already dropped it (no longer Connected), so
        /// its handle is freed.
        /// </summary>
        public bool SocketClose()
        {
            try
            {
                if (socket != null)
                {
                    socket.Close();
                    socket = null;      // SocketConn 은 socket 이 없을 때만 새로 접속한다
                }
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
                strLogMsg = "Dz2 소켓 종료!!";
                log.LogWrite(TASK, strLogMsg);


                // Cleared so the link reads as down until SocketConn sets it again.
                Common.bDzStat2 = false;
                m_Connecting = false;
                m_isRunning = false;
                log.AlarmMsg("2010");
            }
            catch (System.Exception e)
            {
                strLogMsg = "Dz2 통신 Socket 종료 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
            return true;
        }
        IPEndPoint iep;
        /// <summary>
        /// Retries every second with a new Socket per attempt, then starts one reader thread;
        /// m_Connecting blocks a second concurrent loop (checked and set in one step), a link
        /// another caller has already made is kept, and after Stop nothing connects.
        /// </summary>
        public void SocketConn()
        {
            lock (this)
            {
                // A socket passed to the second constructor also makes this return.
                if (m_Connecting || m_isStopped || socket != null) return;
                m_Connecting = true;
            }
            while (!m_isStopped)
            {
                try
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 시도";
                    log.LogWrite(TASK, strLogMsg);
                    HmiSend(strLogMsg);

                    // A fresh IPv4 Socket per attempt. The field is set before Connect, so socket
                    // != null while the attempt runs and other callers return at the check above.
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socket.Connect(m_ServerIP, m_ServerPort);


                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 성공";
                    log.LogWrite(TASK, strLogMsg);
                    log.AlarmMsg("2016");
                    // Set before the reader starts.
                    Common.bDzStat2 = true;

                    // The reader is not stored; Stop reaches it only by closing the socket.
                    Thread thRead = new Thread(new ThreadStart(DzRecv));
                    thRead.IsBackground = true;
                    thRead.Start();

                    break;
                }
                catch (System.Exception e)
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 실패 Message[" + e.Message + "]";
                    log.LogErrorWrite(TASK, strLogMsg);
                    Common.bDzStat2 = false;
                    if (socket != null) socket.Close();     // 실패한 소켓의 핸들을 놓는다
                    // If Stop closed and nulled the socket during Connect, the close is skipped
                    // and the loop then ends on m_isStopped.
                    socket = null;
                    // One second between attempts; with no server the loop runs until Stop.
                    Thread.Sleep(1000);
                }

            }
            // Reached both after a success and after Stop, outside the lock.
            m_Connecting = false;
        }

        /// <summary>
        /// Ignores intFlag and always returns false.
        /// </summary>
        public bool SocketConn(int intFlag)
        {
            return false;
        }


        /// <summary>
        /// Sends raw Encoding.Default bytes. On failure it reports to the HMI and reconnects on a
        /// background thread.
        /// </summary>
        public bool SocketSend(string sndMsg)
        {

            int intSize = sndMsg.Length;
            byte[] bytTcpData = new byte[intSize];
            bytTcpData.Initialize();

            // Before the first connect attempt socket is still null and nothing is sent.
            if (socket != null && socket.Connected)
            {

                bytTcpData = Encoding.Default.GetBytes(sndMsg);

                try
                {
                    // Send blocks until the bytes are handed to the system, on the thread that
                    // raised the HMI event.
                    socket.Send(bytTcpData);
                    return true;
                }
                catch (System.Exception e)
                {
                    strLogMsg = "DZ송신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                    log.LogErrorWrite(TASK, strLogMsg);
                    HmiSend(strLogMsg);
                    SocketClose();
                    System.Threading.Thread.Sleep(CONSTRCVSIZE);
                    // The reconnect runs on its own thread, so the HMI caller returns after the
                    // 100 ms pause; if the reader's catch also calls SocketConn, the m_Connecting
                    // and socket checks let only one of them loop.
                    new Thread(SocketConn) { IsBackground = true }.Start();
                }
            }
            // False both when no link was up and when the send threw; the caller cannot tell
            // which.
            return false;
        }

        public void DzRecv()
        {

            try
            {
                // When Connected is false, the loop ends without the close and reconnect of the
                // catch blocks.
                while (socket.Connected)
                {
                    int Offset = 0, Cnt;
                    bool bOverflow = false;
                    // Buffers of intRcvSize bytes (128 unless RcvMsgEdit changed it), new for each
                    // piece.
                    byte[] PacketBuf = new byte[intRcvSize];
                    byte[] cData = new byte[intRcvSize];

                    while (true)
                    {
                        // One byte per call into cData[0], so a read never passes the 0x02.
                        Cnt = socket.Receive(cData, 1, SocketFlags.None);
                        // 0 bytes means the peer closed the link: the catch below closes and reconnects.
                        if (Cnt <= 0) throw new SocketException((int)SocketError.ConnectionReset);
                        Buffer.BlockCopy(cData, 0, PacketBuf, Offset, Cnt);
                        // The 0x02 is stored at PacketBuf[Offset] without advancing Offset, so
                        // each piece holds the bytes received before the next 0x02, from index 0.
                        // A frame is handled only once the following 0x02 arrives. When the stream
                        // begins with 0x02, that first piece has 0 at index 22 and is skipped by
                        // the check below.
                        if (Convert.ToChar(PacketBuf[Offset]) == 0x02) break;
                        Offset += Cnt;
                        // An over-long piece wraps Offset to 0 and is dropped whole at the next
                        // 0x02.
                        if (Offset >= PacketBuf.Length)
                        {
                            Offset = 0;
                            bOverflow = true;
                        }
                    }
                    if (bOverflow)
                    {
                        strLogMsg = "Dz2수신 길이 초과 Message [ Size(>" + PacketBuf.Length.ToString() + ") ] ";
                        log.LogErrorWrite(TASK, strLogMsg);
                        continue;
                    }
                    string strRcvMsg = string.Empty;
                    strRcvMsg = Encoding.Default.GetString(PacketBuf, 0, 23);
                    // Pieces without 0x03 at index 22 are dropped with no log entry and leave
                    // Common.intDZ2 unchanged.
                    if (Convert.ToChar(PacketBuf[22]) == 0x03)
                    {
                        // Eight characters, bytes 14 to 21, parsed below as hexadecimal.
                        strRcvMsg = Encoding.Default.GetString(PacketBuf, 14, 8);
                        LogSend(strRcvMsg);
                        
                        lock (this)
                        {
                            // A value above 7FFFFFFF wraps negative; characters that are not hex
                            // throw, and the reader closes and reconnects.
                            int intRaw = Convert.ToInt32(strRcvMsg, 16);     // intDZ2 에는 보정된 값만 넣는다
                            // Convert.ToInt32(double) rounds halves to even: raw "000004D2" is
                            // 1234, times dblDZcal 0.25 is 308.5, which becomes 308, and with
                            // revision 5 Common.intDZ2 is 313. A product beyond Int32 throws, and
                            // the reader closes and reconnects.
                            Common.intDZ2 = Convert.ToInt32( intRaw * Common.dblDZcal ) + Common.intLaserZRevision2;
                        }
                        // Reset after each accepted frame, outside the lock.
                        Common.intDzRcvCnt2 = 0;
                    }

                }
            }

            catch (System.Net.Sockets.SocketException e)
            {
                strLogMsg = "Dz2수신 SocketException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);

                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
            catch (System.IO.IOException e)
            {
                strLogMsg = "Dz2수신 IOException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
            catch (System.Exception e)
            {
                strLogMsg = "Dz2수신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
        }
        /// <summary>
        /// Buffer size for DzRecv and the threshold RcvMsgEdit tests; only RcvMsgEdit changes it.
        /// </summary>
        private int intRcvSize = 128;
        string strRcvBuf;

        private string strLogMsg = "";
        LogManage log = new LogManage();


        /// <summary>
        /// Same behavior as DxPort.RcvMsgEdit but writes Common.intDZ: 12 characters from '.' or
        /// 'm', non-digits stripped, the buffer sent to the HMI, then a 300 ms sleep.
        /// </summary>
        public void RcvMsgEdit(int intReadSize, string strRcvMsg)
        {

            try
            {

                // A read shorter than intRcvSize is dropped and the threshold becomes 100, so from
                // the start value 128 one 110-character read is discarded and the next is parsed.
                if (intReadSize < intRcvSize)
                {
                    strRcvBuf = "";
                    intRcvSize = CONSTRCVSIZE;
                    return;
                }

                if (strRcvMsg.IndexOf("m") == -1)
                {
                    // With neither 'm' nor '.', Substring gets -1 and throws; fewer than 12
                    // characters from the mark also throw, and the catch clears the buffer in both
                    // cases.
                    strRcvMsg = strRcvMsg.Substring(strRcvMsg.IndexOf("."), 12);
                }
                else
                {
                    strRcvMsg = strRcvMsg.Substring(strRcvMsg.IndexOf("m"), 12);
                }

                // 특수 문자제거
                strRcvMsg = System.Text.RegularExpressions.Regex.Replace(strRcvMsg, @"\D", "");


                //전역
                lock (this)
                {
                    // Writes Common.intDZ, not Common.intDZ2, and applies neither dblDZcal nor a
                    // revision.
                    Common.intDZ = Convert.ToInt32(strRcvMsg);
                }
                // Resets Common.intDzRcvCnt, not the counter DzRecv resets.
                Common.intDzRcvCnt = 0;

                // 수신 받은 데이타를 버퍼에 쌓는다.
                strRcvBuf += strRcvMsg;


                byte[] buf = new byte[intReadSize];
                buf = Encoding.Default.GetBytes(strRcvBuf);
                int intStartPos = 0;
                int intReadPos = buf.Length;
                if (buf.Length >= intReadPos)
                {

                    string strCommand = "";
                    byte[] bytCommand = new byte[intReadPos];
                    strCommand = Encoding.Default.GetString(buf, intStartPos, intReadPos);
                    bytCommand = Encoding.Default.GetBytes(strCommand);

                    // The digits go to the Dz HMI event, the same one SocketConn uses for its
                    // status text.
                    HmiSend(strCommand, bytCommand);
                    strRcvBuf = "";
                }
                else
                {
                    intRcvSize = intReadPos - buf.Length;
                }

                // Holds the caller 300 ms after each parsed message.
                Thread.Sleep(300);
            }
            catch (System.Exception e)
            {
                strRcvBuf = "";
                strLogMsg = "Dz2수신편집 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        /// <summary>
        /// Runs on whatever thread raises transHmiDz2; SocketSend's result is not used, so a
        /// message given while no link is up is dropped with no log entry.
        /// </summary>
        public void HmiRecv(TransEventArgs args)
        {
            string Msg = args.TransMsg;
            SocketSend(Msg);
        }
        public void HmiSend(string strMsg, byte[] bytMsg)
        {
            EventTrans.OnTransDzHmi(new TransEventArgs() { TransMsg = strMsg, TransByte = bytMsg });
        }
        public void HmiSend(string strMsg)
        {
            // Same event with text only; carries the connect status messages.
            EventTrans.OnTransDzHmi(new TransEventArgs() { TransMsg = strMsg });
        }
        public void LogSend(string strMsg)
        {
            EventTrans.OnTransDzLog(new TransEventArgs() { TransMsg = strMsg });
        }
    }
}
