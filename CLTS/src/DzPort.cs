using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace CLTS
{
	/// <summary>
	/// Client for the laser distance sensor. It reconnects in a loop and writes the scaled height
	/// into Common.intDZ.
	/// </summary>
	public class DzPort
	{
		/** 전문 구분 **/
		private const string TASK = "Dz";

		/** 수신 상수 **/
		private const int CONSTRCVSIZE = 100;

		private Socket socket;					/** 소켓 객체 **/
		private Thread m_Th;                    /** 쓰레드 객체 **/
		private bool m_isRunning;               /** 쓰레드 실행 여부 **/
		private bool m_Connecting;
		private bool m_isStopped;				/** Stop 후 재접속 금지 **/
		private int intRcvSize = 128;

		public TcpClient m_Tcpc;                /** Tcp 객체 **/
		private NetworkStream m_Stream;         /** TCP 네트워크 스트링 **/

		private string m_ServerIP;              /** 연결할 서버 IP **/
		private int m_ServerPort;				/** 연결할 서버 PORT **/

		private string strRcvBuf;				/** 수신 버퍼 **/
		IPEndPoint iep;							/** 소켓 통신 객체 **/

		/** 로그 메세지 **/
		private string strLogMsg = "";
		LogManage log = new LogManage();

		public DzPort()
		{
			// Only the parameterless constructor subscribes to HMI messages. An instance made from
			// an existing socket does not forward HMI sends.
			EventTrans.transHmiDz += new TransEventHandler(HmiRecv);
		}

		~DzPort()
		{
			Stop();
		}

		public DzPort(Socket socket)
		{
			this.socket = socket;
		}

		/// <summary>
		/// 소켓 서버 시작
		/// </summary>
		/// <param name="IPAddr"></param>
		/// <param name="PortNo"></param>
		/// <returns></returns>
		public bool Start(string IPAddr, int PortNo)
		{
			try
			{
				// A second Start while running is refused, so only one connect thread is ever
				// started from here.
				if (m_isRunning == true)
				{
					return false;
				}

				m_ServerIP = IPAddr;
			    m_ServerPort = PortNo;
				m_isStopped = false;

				/** 쓰레드 생성하여 Loop 돌림 **/
				m_Th = new Thread(SocketConn);
				m_Th.IsBackground = true;
				m_Th.Start();

				// The flag is set only after the thread starts, so an exception in creating the
				// thread leaves the port marked not running.
				m_isRunning = true;

				return true;
			}
			catch(Exception e)
			{
				strLogMsg = "Dz 통신 스레드 시작 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]"; 
				log.LogErrorWrite(TASK, strLogMsg);
				return false;
			}
		}
        
		/// <summary>
		/// 소켓 서버 종료
		/// </summary>
		/// <returns></returns>
		public bool Stop()
		{
			// The socket is closed first so that a DzRecv blocked in Receive wakes with an
			// exception before the thread is aborted; m_isStopped keeps it from reconnecting.
			m_isStopped = true;
			if (socket != null)
			{
				socket.Close();
				socket = null;
			}

			/** 스트림 종료 **/
			if (m_Stream != null)
			{
				m_Stream.Close();
				m_Stream = null;
			}

			/** 어댑터 종료하고 통신 전부 닫음 **/
			if (m_Tcpc != null)
			{
				m_Tcpc.Close();
				m_Tcpc = null;
			}

			/** 쓰레드가 있으면 종료 **/
			if (m_Th != null)
			{
				m_Th.Abort();
				m_Th = null;
			}
			m_Connecting = false;

			if (m_isRunning == false)
			{
				return false;
			}

			m_isRunning = false;	// Start 를 다시 할 수 있다
			return true;
		}

		/***************************************************************************
		 * FUNCTION NAME	: SocketClose()
		 * Discription		: SOCKET 연결을 끊는다
		 * Parameter		: 
		 * Return  			:
		 ****************************************************************************/
		public bool SocketClose()
		{
			try
			{
				// A socket the sensor has already dropped is no longer Connected, but it is closed
				// all the same so its handle is freed.
				if(socket != null)
				{
					socket.Close();
					socket = null;		// SocketConn 은 socket 이 없을 때만 새로 접속한다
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
				strLogMsg = "Dz 소켓 종료!!"; 
				log.LogWrite(TASK, strLogMsg);
				// Clearing m_isRunning lets a later Start create a new connect thread.
				Common.bDzStat = false;

				m_Connecting = false;
				m_isRunning = false;

				log.AlarmMsg("2010");
			}
			catch(Exception e)
			{
				strLogMsg = "Dz 통신 Socket 종료 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]"; 
				log.LogErrorWrite(TASK, strLogMsg);
			}
			return true;
		}

		/***************************************************************************
		 * FUNCTION NAME	: SocketConn()
		 * Discription		: 서버에 접속될 때까지 접속을 시도하고 수신 쓰레드를 시작한다.
		 * Parameter		: 
		 * Return  			:
		 ****************************************************************************/
		public void SocketConn()
		{
			// This guard stops reconnects from the send and receive error paths running at the
			// same time as one already in progress, or after another has already connected; the
			// check and the set are one step. After Stop nothing connects.
			lock(this)
			{
				if(m_Connecting == true || m_isStopped || socket != null) return;
				m_Connecting = true;
			}

			while(!m_isStopped)
			{
				try
				{
					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 시도";
					log.LogWrite(TASK, strLogMsg);
					HmiSend(strLogMsg);
					socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					// Connect blocks. Each failure waits 1 s and retries without limit, so this
					// call only returns once a connection is made or the port is stopped.
					socket.Connect(m_ServerIP, m_ServerPort);

					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공";
					log.LogWrite(TASK, strLogMsg); 
					log.AlarmMsg("2016");
					// timer1 keeps bDzStat (and its polls) only while this watchdog is fresh
					Common.intDzRcvCnt = 0;
					Common.bDzStat = true;
					// The receive loop runs on its own thread, so the connect thread can end once
					// connected.
					new Thread(DzRecv) { IsBackground = true }.Start();
					break;
				}
				catch(Exception e)
				{
					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 Message[" + e.Message + "]";
					log.LogErrorWrite(TASK, strLogMsg);
					Common.bDzStat = false;
					if(socket != null) socket.Close();		// 실패한 소켓의 핸들을 놓는다
					socket = null;
					Thread.Sleep(1000);
				}
			}
			m_Connecting = false;
		}

		public bool SocketConn(int intFlag)
		{
			return false;
		}

		/***************************************************************************
		 * FUNCTION NAME	: SocketSend()
		 * Discription		: SOCKET으로 데이터전송
		 * Parameter		: 
		 * Return  			:
		 ****************************************************************************/
		public bool SocketSend(string sndMsg)
		{
			int len = sndMsg.Length;
			byte[] buffer = new byte[len];
			buffer.Initialize();

			if (socket != null && socket.Connected)
			{
				buffer = Encoding.Default.GetBytes(sndMsg);

				try
				{
					socket.Send(buffer);
					return true;
				}
				catch(Exception e)
				{
					strLogMsg = "DZ송신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
					log.LogErrorWrite(TASK, strLogMsg);
					HmiSend(strLogMsg);
					SocketClose();
					// The pause before reconnecting reuses CONSTRCVSIZE as 100 ms. SocketConn runs on
					// its own thread, so the caller (the screen's timer) does not wait for the sensor.
					Thread.Sleep(CONSTRCVSIZE);
					new Thread(SocketConn) { IsBackground = true }.Start();
				}
			}
			return false;
		}

		/***************************************************************************
		 * FUNCTION NAME	: DzRecv()
		 * Discription		: 수신
		 * Parameter		: 
		 * Return  			:
		 ****************************************************************************/
		public void DzRecv()
		{
			byte[] bytReceive = new byte[intRcvSize];
			int receiveSize = 0;
			int totalReceiveSize = 0;
			byte[] tmpReceive = new byte[intRcvSize];

			try
			{
				while(socket.Connected)
				{
					bytReceive = new Byte[intRcvSize];
					totalReceiveSize = 0;
					while(true)			
					{			
						receiveSize = socket.Receive(tmpReceive, 1, SocketFlags.None);			
						// 0 bytes means the peer closed the link: the catch below closes and reconnects.
						if (receiveSize <= 0) throw new SocketException((int)SocketError.ConnectionReset);
						Buffer.BlockCopy(tmpReceive, 0, bytReceive, totalReceiveSize, receiveSize);			
						// A frame longer than 128 bytes without an 0x02 overruns bytReceive and
						// throws in BlockCopy. That exception lands in the general catch, which
						// closes and reconnects.
						if (Convert.ToChar(bytReceive[totalReceiveSize]) == Convert.ToChar(0x02)) break;			
						totalReceiveSize += receiveSize;
					}

					string strRecv = string.Empty;

					strRecv = Encoding.Default.GetString(bytReceive, 0, 23);

					// A valid frame has 0x03 at offset 22. Bytes 14 to 21 hold the distance as 8
					// hex digits.
					if (Convert.ToChar(bytReceive[22]) == Convert.ToChar(0x03))
					{
						strRecv = Encoding.Default.GetString(bytReceive, 14, 8);
						LogSend(strRecv);
						System.Threading.Monitor.Enter(this);
						try
						{
							// The value is parsed as hex, scaled by dblDZcal and then offset; for
							// example "000003E8" gives 1000, and with cal 1.0 and offset 5 the
							// result is 1005.
							int intRaw = Convert.ToInt32(strRecv, 16);	// intDZ 에는 보정된 값만 넣는다
							Common.intDZ = Convert.ToInt32(intRaw * Common.dblDZcal) + Common.intLaserZRevision1;
						}
						finally
						{
							System.Threading.Monitor.Exit(this);
						}
						// Resetting the counter shows that a fresh reading has arrived.
						Common.intDzRcvCnt = 0;
					}
				}
			}
			catch(SocketException e)
			{
				strLogMsg = "Dz수신 SocketException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);
				SocketClose();
				Thread.Sleep(CONSTRCVSIZE);
				SocketConn();
			}
			catch(System.IO.IOException e)
			{
				strLogMsg = "Dz수신 IOException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);
				SocketClose();
				Thread.Sleep(CONSTRCVSIZE);
				SocketConn();
			}
			catch (System.Exception e)
			{
				// A frame that is not hex or is too long closes and reconnects like a socket failure.
				strLogMsg = "Dz수신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);
				SocketClose();
				Thread.Sleep(CONSTRCVSIZE);
				SocketConn();
			}
		}

		public void RcvMsgEdit(int intReadSize, string strRcvMsg)
		{
			int intBufLen	= 0;
			int intStartPos = 0;

			try
			{
				// Any read shorter than the expected size drops the buffer and resets the expected
				// size to 100.
				if(intReadSize < intRcvSize)
				{
					strRcvBuf = "";
					intRcvSize = CONSTRCVSIZE;
					return;
				}

				// The 12 characters from the first '.' or 'm'.
				if(strRcvMsg.IndexOf("m") == -1)
					strRcvMsg = strRcvMsg.Substring(strRcvMsg.IndexOf("."), 12);
				else
					strRcvMsg = strRcvMsg.Substring(strRcvMsg.IndexOf("m"), 12);

				strRcvMsg = System.Text.RegularExpressions.Regex.Replace(strRcvMsg, @"\D", "");

				System.Threading.Monitor.Enter(this);
				try
				{
					Common.intDZ = Convert.ToInt32(strRcvMsg);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
				
				Common.intDzRcvCnt = 0;

				strRcvBuf += strRcvMsg;
				byte[] bytRcvTot = new Byte[intReadSize];
				bytRcvTot = Encoding.Default.GetBytes(strRcvBuf); 
				// The whole buffer is forwarded to the HMI, and the buffer is emptied.
				intBufLen = bytRcvTot.Length;
				if (bytRcvTot.Length >= intBufLen)
				{
					string strBuf = "";
					byte[] bytBuf = new Byte[intBufLen];
					strBuf = Encoding.Default.GetString(bytRcvTot, intStartPos, intBufLen);
					bytBuf = Encoding.Default.GetBytes(strBuf);
					HmiSend(strBuf, bytBuf);
					strRcvBuf = "";
				}
				else
				{
					intRcvSize = intBufLen - bytRcvTot.Length;
				}

				Thread.Sleep(300);
			}
			catch (System.Exception e)
			{
				strRcvBuf = "";
				strLogMsg = "Dz수신편집 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);
			}
		}

		public void HmiRecv(TransEventArgs args)
		{
			string strMsg = args.TransMsg;
			SocketSend(strMsg);
		}

		public void HmiSend(string strMsg, byte[] bytMsg)
		{
			EventTrans.OnTransDzHmi(new TransEventArgs() { TransMsg = strMsg, TransByte = bytMsg });
		}

		public void HmiSend(string strMsg)
		{
			EventTrans.OnTransDzHmi(new TransEventArgs() { TransMsg = strMsg });
		}

		public void LogSend(string strMsg)
		{
			EventTrans.OnTransDzLog(new TransEventArgs() { TransMsg = strMsg});

		}
	}
}
