/*
 * Connects as a TCP client to the address given to Start, retrying once a second on a background
 * thread, then reads the link one byte at a time into lines that end in '\n'. A line with a '.'
 * after its first character is cut down to its digits and stored in Common.intDX. The value is
 * mirrored against Common.intMaxDX when Common.strLaserXDir is "-", then shifted by
 * Common.intLaserXRevision, and Common.intDxRcvCnt is reset. Link state goes to Common.bDxStat,
 * and text goes to LogManage and to the Dx HMI and log events of EventTrans. A receive failure
 * closes the socket and reconnects on the reader thread until Stop sets m_isStopped; RcvMsgEdit is
 * a separate parser that this class does not call.
 */
using System;
using System.Text;
using System.Threading;
using System.Net.Sockets;

namespace CLTS
{
    public class DxPort
    {
        /// <summary>
        /// Tag passed with every LogManage write from this class.
        /// </summary>
        private const string TASK = "Dx";


        /// <summary>
        /// Used both as the 100 ms pause before each reconnect and as the value RcvMsgEdit resets
        /// intRcvSize to.
        /// </summary>
        private const int CONSTRCVSIZE = 100;
        /// <summary>
        /// The link DxRecv reads; SocketConn replaces it with a new Socket on every attempt, while
        /// Stop and SocketClose close it without clearing the field.
        /// </summary>
        Socket socket;

        /// <summary>
        /// Connect thread started by Start; it is the only thread Stop aborts, since reader threads
        /// are not kept in a field.
        /// </summary>
        private Thread m_Th;
        /// <summary>
        /// Set by Start and cleared by Stop and by SocketClose, so Start is accepted again after a
        /// dropped link as well as after Stop.
        /// </summary>
        bool m_isRunning = false;
        /// <summary>
        /// Lets one SocketConn loop run at a time; it is tested and set under lock(this).
        /// </summary>
        bool m_Connecting = false;
        /// <summary>
        /// Set by Stop to end the retry loop and make SocketConn return at once; Start clears it.
        /// </summary>
        bool m_isStopped = false;

        public TcpClient m_Tcpc;
        NetworkStream m_Stream;

        string m_ServerIP;
        int m_ServerPort;

        public DxPort()
        {
        }
        /// <summary>
        /// On finalization, Stop closes whatever socket is still set and aborts the connect thread.
        /// </summary>
        ~DxPort()
        {
            Stop();
        }

        public DxPort(Socket socket)
        {
            this.socket = socket;
        }
        /// <summary>
        /// Returns as soon as the connect thread starts, not when the link is up; Common.bDxStat
        /// shows when it is.
        /// </summary>
        public bool Start(string IPAddr, int PortNo)
        {
            try
            {
                if (m_isRunning) return false;
                m_ServerIP = IPAddr;
                m_ServerPort = PortNo;
                // Cleared before the thread starts so that SocketConn, whose first check reads
                // this flag, does not return at once after an earlier Stop.
                m_isStopped = false;
                m_Th = new Thread(new ThreadStart(this.SocketConn));
                m_Th.IsBackground = true;
                m_Th.Start();
                // Set only after Thread.Start returns; if that throws, the catch returns false and
                // the flag stays false.
                m_isRunning = true;
                return true;
            }
            catch (System.Exception e)
            {
                strLogMsg = "Dx 통신 스레드 시작 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                return false;
            }
        }

        /// <summary>
        /// Closes the socket before the stream and client, then aborts the connect thread. The
        /// return value reports whether Start had set m_isRunning, not whether anything was closed.
        /// After Stop the reader does not reconnect, and Start can run again.
        /// </summary>
        public bool Stop()
        {
            // Set before the socket is closed: the close makes the reader's Receive throw, its
            // catch calls SocketConn, and that call then sees the flag and returns.
            m_isStopped = true;
            if (socket != null)
            {
                socket.Close();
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
                // Abort reaches only the connect thread; a reader is ended by the socket close
                // above.
                m_Th.Abort();
                m_Th = null;
            }
            m_Connecting = false;

            if (m_isRunning == false) return false;
            m_isRunning = false;
            return true;
        }


        /// <summary>
        /// Called by the reader after a failure; it logs, clears Common.bDxStat, m_Connecting and
        /// m_isRunning, raises an alarm through LogManage, and returns true even when a close
        /// threw.
        /// </summary>
        public bool SocketClose()
        {
            try
            {
                
                // A link the peer has already dropped is no longer Connected but still holds its handle.
                if (socket != null)
                {
                    socket.Close();                   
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
                strLogMsg = "Dx 소켓 종료!!";
                log.LogWrite(TASK, strLogMsg);
                Common.bDxStat = false;
                // Cleared so the SocketConn call that follows in the reader can pass its guard.
                m_Connecting = false;
                m_isRunning = false;
                log.AlarmMsg("2010");
            }
            catch (System.Exception e)
            {
                strLogMsg = "Dx 통신 Socket 종료 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
            return true;
        }
        
        /// <summary>
        /// Retries the connect once per second until it succeeds, then starts one reader thread and
        /// exits. The m_Connecting flag keeps a second concurrent caller from opening another
        /// socket; after Stop it does not connect.
        /// </summary>
        public void SocketConn()
        {
            // The same monitor guards the Common.intDX updates in DxRecv and RcvMsgEdit, so a
            // connect check waits for an update in progress.
            lock (this)
            {
                if (m_Connecting || m_isStopped) return;
                m_Connecting = true;
            }

            // The flag is read only between attempts, so a Connect already running finishes or
            // fails before Stop ends the loop.
            while (!m_isStopped)
            {

                try
                {

                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 시도";
                    log.LogWrite(TASK, strLogMsg);
                    HmiSend(strLogMsg);
                    // A fresh Socket per attempt; InterNetwork limits it to IPv4.
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);


                    socket.Connect(m_ServerIP, m_ServerPort);

                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 성공";
                    log.LogWrite(TASK, strLogMsg);
                    log.AlarmMsg("2016");
                    // Set before the reader starts, so Common.bDxStat is true while the first line
                    // is still awaited.
                    Common.bDxStat = true;

                    Thread thRead = new Thread(new ThreadStart(DxRecv));
                    thRead.IsBackground = true;
                    thRead.Start();

                    // After a success the loop exits, and the thread clears m_Connecting and ends.
                    break;
                }
                catch (System.Exception e)
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 실패 Message[" + e.Message + "]";
                    log.LogErrorWrite(TASK, strLogMsg);
                    Common.bDxStat = false;
                    if (socket != null) socket.Close();     // 실패한 소켓의 핸들을 놓는다
                    Thread.Sleep(1000);
                }

            }
            m_Connecting = false;
        }

        /// <summary>
        /// Does nothing with intFlag and always returns false.
        /// </summary>
        public bool SocketConn(int intFlag)
        {
            return false;
        }

        public void DxRecv()
        {

            try
            {
                byte[] PacketBuf;

                // Connected reflects the last I/O on the socket, so a dropped link usually shows
                // up as an exception from Receive; when this test fails, the method returns
                // without the close and reconnect of the catch blocks.
                while (socket.Connected)
                {
                    int Offset = 0, Cnt;
                    bool bOverflow = false;
                    // Both buffers take intRcvSize bytes (128 unless RcvMsgEdit changed it) and
                    // are new for each line.
                    PacketBuf = new byte[intRcvSize];
                    byte[] cData = new byte[intRcvSize];

                    while (true)
                    {
                        // Reads one byte per call, always into cData[0], so a read never runs past
                        // the '\n'.
                        Cnt = socket.Receive(cData, 1, SocketFlags.None);
                        // 0 bytes means the peer closed the link: the catch below closes and reconnects.
                        if (Cnt <= 0) throw new SocketException((int)SocketError.ConnectionReset);
                        Buffer.BlockCopy(cData, 0, PacketBuf, Offset, Cnt);
                        // The '\n' is stored at PacketBuf[Offset] but Offset is not advanced, so
                        // the text is bytes 0 to Offset-1: "12.345\n" gives Offset 6. A '\r'
                        // before the '\n' stays in the text.
                        if (Convert.ToChar(PacketBuf[Offset]) == '\n') break;
                        Offset += Cnt;
                        // On a full buffer Offset wraps to 0 and reading goes on to the next '\n',
                        // so with 128-byte buffers a 200-byte line is dropped whole and logged as
                        // too long.
                        if (Offset >= PacketBuf.Length)
                        {
                            Offset = 0;
                            bOverflow = true;
                        }
                    }
                    if (bOverflow)
                    {
                        strLogMsg = "Dx수신 길이 초과 Message [ Size(>" + PacketBuf.Length.ToString() + ") ] ";
                        log.LogErrorWrite(TASK, strLogMsg);
                        continue;
                    }
                    string strRcvMsg = string.Empty;
                    strRcvMsg = Encoding.Default.GetString(PacketBuf, 0, Offset);
                    // Length and text go to the log event before the format check, so rejected
                    // lines are shown too.
                    LogSend(Offset.ToString() + " : " + strRcvMsg);

                    // IndexOf gives -1 with no '.' and 0 when the line starts with one; both are
                    // logged as format errors and Common.intDX keeps its last value. "12.345" has
                    // its '.' at 2 and is accepted.
                    if (strRcvMsg.IndexOf(".") < 1)
                    {
                        strLogMsg = "Dx수신 포멧 에러 Message [ Size(" + Offset.ToString() + "):(" + strRcvMsg + ") ] ";
                        log.LogErrorWrite(TASK, strLogMsg);
                        log.LogWrite(TASK, strLogMsg);
                    }
                    else
                    {
                        // 특수 문자제거
                        strRcvMsg = System.Text.RegularExpressions.Regex.Replace(strRcvMsg, @"\D", "");
                        lock (this)
                        {
                            // Only digits are left, so the '.' and any '-' are gone: "12.345"
                            // becomes 12345. An empty result or one beyond Int32 throws, and the
                            // general catch closes and reconnects.
                            Common.intDX = Convert.ToInt32(strRcvMsg);


                            //   minus 좌표 일때                   보정 좌표
                            if (Common.strLaserXDir.Equals("-"))
                            {
                                // With intMaxDX 50000, a raw 12345 and revision 10, the result is
                                // 50000-12345+10 = 37665; without the "-" direction it is 12345+10
                                // = 12355.
                                Common.intDX = Common.intMaxDX - Common.intDX;
                                Common.intDX = Common.intDX + Common.intLaserXRevision;
                            }
                            else
                            {
                                Common.intDX = Common.intDX + Common.intLaserXRevision;
                            }
                        }

                        // Reset after each accepted line, outside the lock; rejected and over-long
                        // lines leave it unchanged.
                        Common.intDxRcvCnt = 0;
                    }


                }


            }

            catch (System.Net.Sockets.SocketException e)
            {
                strLogMsg = "Dx수신 SocketException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);

                // On any failure (socket, IO or a reading that does not convert) the link is closed,
                // the thread pauses 100 ms (CONSTRCVSIZE is reused as a delay) and reconnects on
                // this same thread; the reconnect starts a fresh reader, and this one then ends.
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
            catch (System.IO.IOException e)
            {
                strLogMsg = "Dx수신 IOException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
            catch (System.Exception e)
            {
                strLogMsg = "Dx수신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
        }

        
        /// <summary>
        /// Sets the size of DxRecv's buffers and the threshold RcvMsgEdit tests; when RcvMsgEdit
        /// changes it, the longest line DxRecv accepts changes too.
        /// </summary>
        private int intRcvSize = 128;
        /// <summary>
        /// Text collected by RcvMsgEdit; emptied after each send, on a short read and on every
        /// error.
        /// </summary>
        string strRcvBuf;

        private string strLogMsg = "";
        LogManage log = new LogManage();


        /// <summary>
        /// Parses a message already read elsewhere; unlike DxRecv, it applies no direction or
        /// revision to the value.
        /// </summary>
        public void RcvMsgEdit(int intReadSize, string strRcvMsg)
        {

            try
            {

                // A read shorter than intRcvSize is dropped and the threshold falls to 100:
                // starting at 128, one 110-character read is discarded, and the next 110-character
                // read is parsed.
                if (intReadSize < intRcvSize)
                {
                    strRcvBuf = "";
                    intRcvSize = CONSTRCVSIZE;
                    return;
                }

                // 'm' wins when present, even if a '.' comes first; with neither, Substring gets
                // -1 and throws, so the catch clears the buffer.
                if (strRcvMsg.IndexOf("m") == -1)
                {
                    // The substring is the 12 characters from the first '.' or 'm'; a shorter
                    // message throws and the catch then clears the buffer.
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
                    // Only digits remain here: the 12 characters "m 12.345 mm " give 12345.
                    Common.intDX = Convert.ToInt32(strRcvMsg);
                }
                Common.intDxRcvCnt = 0;

                // 수신 받은 데이타를 버퍼에 쌓는다.
                strRcvBuf += strRcvMsg;


                // The whole buffer is passed to the HMI as the command, and the buffer is emptied.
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

                    HmiSend(strCommand, bytCommand);
                    strRcvBuf = "";
                }
                else
                {
                    intRcvSize = intReadPos - buf.Length;
                }

                // The caller is held 300 ms after each parsed message.
                Thread.Sleep(300);
            }
            catch (System.Exception e)
            {
                // Emptied so no partial text carries into the next call.
                strRcvBuf = "";
                strLogMsg = "Dx수신편집 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        public void HmiSend(string strMsg, byte[] bytMsg)
        {
            EventTrans.OnTransDxHmi(new TransEventArgs() { TransMsg = strMsg, TransByte = bytMsg });
        }
        public void HmiSend(string strMsg)
        {
            // Same event with TransByte not set; SocketConn uses it for connect status text.
            EventTrans.OnTransDxHmi(new TransEventArgs() { TransMsg = strMsg });
        }
        public void LogSend(string strMsg)
        {
            EventTrans.OnTransDxLog(new TransEventArgs() { TransMsg = strMsg });
        }
    }
}
