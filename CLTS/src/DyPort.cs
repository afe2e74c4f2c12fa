using System;
using System.Text;
using System.Threading;
using System.Net.Sockets;

namespace CLTS
{
    /// <summary>
    /// Client for the Dy laser distance sensor (same gateway and line format as DxPort): one
    /// background thread connects with retries, then a reader thread parses newline-terminated
    /// readings into Common.intDY. DyPort2 reuses it for the second laser.
    /// </summary>
    public class DyPort
    {
        protected string TASK = "Dy";

        private const int CONSTRCVSIZE = 100;
        Socket socket;

        private Thread m_Th;
        bool m_isRunning = false;
        bool m_Connecting = false;
        bool m_isStopped = false;

        string m_ServerIP;
        int m_ServerPort;

        public DyPort()
        {
        }

        /// <summary>
        /// Returns false without side effects if already running; the connection itself happens on
        /// the background thread, so true means only that the thread was started.
        /// </summary>
        public bool Start(string IPAddr, int PortNo)
        {
            try
            {
                if (m_isRunning) return false;
                m_ServerIP = IPAddr;
                m_ServerPort = PortNo;
                m_isStopped = false;
                m_Th = new Thread(new ThreadStart(this.SocketConn));
                m_Th.IsBackground = true;
                m_Th.Start();
                m_isRunning = true;
                return true;
            }
            catch (System.Exception e)
            {
                strLogMsg = TASK + " 통신 스레드 시작 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                return false;
            }
        }

        /// <summary>
        /// Closes the socket, then aborts the connect thread. The return value reports whether
        /// Start had set m_isRunning, not whether anything was closed.
        /// After Stop the reader does not reconnect, and Start can run again.
        /// </summary>
        public bool Stop()
        {
            m_isStopped = true;
            if (socket != null)
            {
                socket.Close();
            }

            if (m_Th != null)
            {
                m_Th.Abort();
                m_Th = null;
            }
            m_Connecting = false;

            if (m_isRunning == false) return false;
            m_isRunning = false;
            return true;
        }

        /// <summary>
        /// Called on every receive failure before reconnecting. It clears m_Connecting and
        /// m_isRunning so that a following SocketConn or Start is not rejected as already running.
        /// </summary>
        public bool SocketClose()
        {
            try
            {
                if (socket != null)
                {
                    socket.Close();
                }
                strLogMsg = TASK + " 소켓 종료!!";
                log.LogWrite(TASK, strLogMsg);
                SetStat(false);
                m_Connecting = false;
                m_isRunning = false;
                // Raises the link-lost alarm; the connect path raises 2016 when the link returns.
                log.AlarmMsg("2010");
            }
            catch (System.Exception e)
            {
                strLogMsg = TASK + " 통신 Socket 종료 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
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
            if (m_Connecting || m_isStopped) return;

            m_Connecting = true;

            while (!m_isStopped)
            {
                try
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 시도";
                    log.LogWrite(TASK, strLogMsg);
                    // A new Socket is created on each attempt because a socket whose Connect
                    // failed cannot be reused.
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                    socket.Connect(m_ServerIP, m_ServerPort);

                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 성공";
                    log.LogWrite(TASK, strLogMsg);
                    log.AlarmMsg("2016");
                    SetStat(true);

                    Thread thRead = new Thread(new ThreadStart(DyRecv));
                    thRead.IsBackground = true;
                    thRead.Start();

                    break;
                }
                catch (System.Exception e)
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 실패 Message[" + e.Message + "]";
                    log.LogErrorWrite(TASK, strLogMsg);
                    SetStat(false);
                    if (socket != null) socket.Close();     // 실패한 소켓의 핸들을 놓는다
                    Thread.Sleep(1000);
                }
            }
            m_Connecting = false;
        }

        /// <summary>
        /// Reads one byte at a time until '\n' and treats the bytes before it as one reading.
        /// </summary>
        public void DyRecv()
        {
            try
            {
                byte[] PacketBuf;

                while (socket.Connected)
                {
                    int Offset = 0, Cnt;
                    bool bOverflow = false;
                    PacketBuf = new byte[intRcvSize];
                    byte[] cData = new byte[intRcvSize];

                    while (true)
                    {
                        Cnt = socket.Receive(cData, 1, SocketFlags.None);
                        // 0 bytes means the gateway closed the link: close and reconnect.
                        if (Cnt <= 0)
                        {
                            SocketClose();
                            System.Threading.Thread.Sleep(CONSTRCVSIZE);
                            SocketConn();
                            return;
                        }
                        Buffer.BlockCopy(cData, 0, PacketBuf, Offset, Cnt);
                        // The newline itself is left out of the message.
                        if (Convert.ToChar(PacketBuf[Offset]) == '\n') break;
                        Offset += Cnt;
                        // On overflow the whole reading up to the next newline is dropped.
                        if (Offset >= PacketBuf.Length)
                        {
                            Offset = 0;
                            bOverflow = true;
                        }
                    }
                    if (bOverflow)
                    {
                        strLogMsg = TASK + "수신 길이 초과 Message [ Size(>" + PacketBuf.Length.ToString() + ") ] ";
                        log.LogErrorWrite(TASK, strLogMsg);
                        continue;
                    }
                    string strRcvMsg = string.Empty;
                    strRcvMsg = Encoding.Default.GetString(PacketBuf, 0, Offset);
                    LogSend(Offset.ToString() + " : " + strRcvMsg);

                    // A reading must contain '.' after its first character; otherwise it is only
                    // logged and the last good position stays in place.
                    if (strRcvMsg.IndexOf(".") < 1)
                    {
                        strLogMsg = TASK + "수신 포멧 에러 Message [ Size(" + Offset.ToString() + "):(" + strRcvMsg + ") ] ";
                        log.LogErrorWrite(TASK, strLogMsg);
                    }
                    else
                    {
                        // 특수 문자제거 ("12.345" -> 12345)
                        strRcvMsg = System.Text.RegularExpressions.Regex.Replace(strRcvMsg, @"\D", "");
                        lock (this)
                        {
                            SetPosition(Convert.ToInt32(strRcvMsg));
                        }
                    }
                }
            }
            catch (System.Net.Sockets.SocketException e)
            {
                strLogMsg = TASK + "수신 SocketException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
            catch (System.IO.IOException e)
            {
                strLogMsg = TASK + "수신 IOException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
            catch (System.Exception e)
            {
                // A reading that does not convert closes and reconnects like a socket failure.
                strLogMsg = TASK + "수신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
        }

        protected virtual void SetStat(bool bStat)
        {
            Common.bDyStat = bStat;
        }

        protected virtual void SetPosition(int intValue)
        {
            Common.intDY = intValue;

            //   minus 좌표 일때                   보정 좌표
            if (Common.strLaserYDir.Equals("-"))
            {
                Common.intDY = Common.intMaxDY - Common.intDY;
                Common.intDY = Common.intDY + Common.intLaserYRevision1;
            }
            else
            {
                Common.intDY = Common.intDY + Common.intLaserYRevision1;
            }

            // Resetting the counter after a good reading signals that data is still arriving.
            Common.intDyRcvCnt = 0;
        }

        private int intRcvSize = 128;

        private string strLogMsg = "";
        LogManage log = new LogManage();

        public void LogSend(string strMsg)
        {
            EventTrans.OnTransDyLog(new TransEventArgs() { TransMsg = strMsg });
        }
    }
}
