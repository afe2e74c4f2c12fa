using System;
using System.Text;
using System.Threading;

using System.Net;
using System.Net.Sockets;

namespace CLTS
{
    /// <summary>
    /// Client for the collision-prevention PLC (written after PlcPort): it connects with retries,
    /// sends the seven CD flags the screen raises and hands each reply ("YHRCD" + 7 digits) back
    /// to the screen and the traffic log.
    /// </summary>
    public class PlcCollisionDetection : IChatPeer
    {
        private const string TASK = "PLC CD";

        private const int CONSTRCVSIZE = 100;

        bool m_isRunning = false;
        bool m_Connecting = false;
        bool m_isStopped = false;

        private Thread m_Th;
        TcpClient m_Tcpc;
        NetworkStream m_Stream;

        string m_ServerIP;
        int m_ServerPort;

        /// <summary>
        /// Subscribes to HMI-to-CD-PLC messages; the handler is never removed.
        /// </summary>
        public PlcCollisionDetection()
        {
            EventTrans.transHmiPlcCD += new TransEventHandler(HmiRecv);
        }

        /// <summary>
        /// Returns false if already running; as in PlcPort, Start runs again only after Stop.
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
                strLogMsg = "PLC CD 통신 스레드 시작 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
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
                m_Th.Abort();
                m_Th = null;
            }
            m_Connecting = false;

            if (m_isRunning == false) return false;
            m_isRunning = false;
            return true;
        }

        /// <summary>
        /// Used before every reconnect. Clearing bCDPlcStat makes SocketSend refuse to send until
        /// the link is back up.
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
                strLogMsg = "PLC CD 소켓 종료!!";
                log.LogWrite(TASK, strLogMsg);

                Common.bCDPlcStat = false;
                m_Connecting = false;
                log.AlarmMsg("2005");
            }
            catch (System.Exception e)
            {
                strLogMsg = "PLC CD 통신 Socket 종료 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
            return true;
        }

        /// <summary>
        /// Retries every second with a new TcpClient per attempt, then starts one reader thread. A
        /// write failure and a read failure together connect once (the check and the set are one
        /// step, and a link already made is kept); after Stop nothing connects.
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
                    IPEndPoint iep = new IPEndPoint(IPAddress.Parse(m_ServerIP), m_ServerPort);
                    m_Tcpc.Connect(iep);
                    m_Tcpc.SendTimeout = 5000;
                    m_Stream = m_Tcpc.GetStream();
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 성공";
                    log.LogWrite(TASK, strLogMsg);
                    log.AlarmMsg("2016");
                    Common.bCDPlcStat = true;

                    Thread thRead = new Thread(new ThreadStart(SocketRecv));
                    thRead.IsBackground = true;
                    thRead.Start();

                    break;
                }
                catch (System.Exception e)
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort.ToString() + "] 서버 접속 실패 Message[" + e.Message + "]";
                    log.LogErrorWrite(TASK, strLogMsg);
                    Common.bCDPlcStat = false;
                    if (m_Tcpc != null) m_Tcpc.Close();     // 실패한 TcpClient 의 핸들을 놓는다
                    Thread.Sleep(1000);
                }
            }
            m_Connecting = false;
        }

        /// <summary>
        /// Sends the text as Encoding.Default bytes with no framing added; false while the link is
        /// down.
        /// </summary>
        public bool SocketSend(string sndMsg)
        {
            if (Common.bCDPlcStat == false)
            {
                return false;
            }

            if (m_Stream != null)
            {
                byte[] bytTcpData = Encoding.Default.GetBytes(sndMsg);

                try
                {
                    m_Stream.Write(bytTcpData, 0, bytTcpData.Length);
                    strLogMsg = "송신 CD SIZE[" + bytTcpData.Length.ToString().PadLeft(3) + "] [" + sndMsg + "]";
                    log.LogPlcCDIFWrite(TASK, strLogMsg);
                    LogSend(strLogMsg);
                    return true;
                }
                catch (System.Exception e)
                {
                    strLogMsg = "PLC CD송신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                    log.LogErrorWrite(TASK, strLogMsg);
                    // A failed write reconnects on a background thread.
                    SocketClose();
                    System.Threading.Thread.Sleep(CONSTRCVSIZE);
                    new Thread(SocketConn) { IsBackground = true }.Start();
                }
            }
            return false;
        }

        /// <summary>
        /// Passes each Read chunk to the screen as it arrives (PlcCDRecv reads "YHRCD" + 7 digits
        /// from its start).
        /// </summary>
        public void SocketRecv()
        {
            try
            {
                while (m_Stream != null)
                {
                    byte[] bytRecd = new byte[intRcvSize];
                    int bytesRead = m_Stream.Read(bytRecd, 0, bytRecd.Length);

                    // 소켓 종료
                    if (bytesRead <= 0)
                    {
                        strLogMsg = "BYTE[" + bytesRead + "]";
                        log.LogPlcCDIFWrite(TASK, strLogMsg);

                        SocketClose();
                        System.Threading.Thread.Sleep(CONSTRCVSIZE);
                        SocketConn();
                        return;
                    }

                    // NUL bytes become spaces so that text conversion and logging do not stop early.
                    for (int i = 0; i < bytesRead; i++)
                    {
                        if (bytRecd[i] == 0)
                        {
                            bytRecd[i] = 32;
                        }
                    }
                    string strRcdMsg = Encoding.Default.GetString(bytRecd, 0, bytesRead);
                    bytRecd = Encoding.Default.GetBytes(strRcdMsg);
                    HmiSend(strRcdMsg, bytRecd);
                    LogSend("수신 CD [" + strRcdMsg + "]");
                    log.LogPlcCDIFWrite(TASK, strRcdMsg);
                }
            }
            catch (System.Net.Sockets.SocketException e)
            {
                strLogMsg = "PLC CD수신 SocketException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
            catch (System.IO.IOException e)
            {
                strLogMsg = "PLC CD수신 IOException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRCVSIZE);
                SocketConn();
            }
            catch (System.Exception e)
            {
                strLogMsg = "PLC CD수신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        private int intRcvSize = CONSTRCVSIZE;

        private string strLogMsg = "";
        LogManage log = new LogManage();

        /// <summary>
        /// Every screen message for the CD PLC (the seven flags) is sent as is.
        /// </summary>
        public void HmiRecv(TransEventArgs args)
        {
            string Msg = args.TransMsg;
            SocketSend(Msg);
        }

        public void HmiSend(string strMsg, byte[] bytMsg)
        {
            EventTrans.OnTransPlcCDHmi(new TransEventArgs() { TransMsg = strMsg, TransByte = bytMsg });
        }
        public void LogSend(string strMsg)
        {
            EventTrans.OnTransPlcCDLog(new TransEventArgs() { TransMsg = strMsg });
        }
    }
}
