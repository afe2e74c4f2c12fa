using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;

namespace CLTS
{
	/// <summary>
	/// Holds one TCP link to the load cell; reconnects in a loop on failure and publishes each
	/// received weight through Common and EventTrans.
	/// </summary>
	public class LoadCellPort
	{
		#region ▒▒▒▒▒▒▒▒▒▒  Private 변수  ▒▒▒▒▒▒▒▒▒▒
		private Socket socket;
		private string strLogMsg="";
		private LogManage log = new LogManage();
		private const string TASK = "LoadCell";
		private Thread m_Th;
		private bool m_isRunning;
		private const int CONSTRCVSIZE = 100;
		private int intRcvSize = 128;     
		//버퍼크기를 128만큼 예약
		private bool m_Connecting;
		private bool m_isStopped;
		//Stop 후 재접속 금지
		public TcpClient m_Tcpc=null;
		//TCP/IP용 객체
		private NetworkStream m_Stream;
		//네트워크 스트림용 객체
		private string m_ServerIP;
		//IP address
		private int m_ServerPort;
		//port no..
		private string strRcvBuf;
		//수신버퍼
		private IPEndPoint iep;
		//End Point
		#endregion


		/// <summary>
		/// 파라미터가 없는 생성자이다.
		/// </summary>
		public LoadCellPort()
		{
			//HMI 송신 이벤트 수신 대기
			EventTrans.transHmiLoadCell	+= new TransEventHandler( HmiRecv );
		}

		/// <summary>
		/// The finalizer calls Stop, so sockets and the worker thread are torn down even when the
		/// owner never calls Stop.
		/// </summary>
		~LoadCellPort()
		{
			Stop();
		}

		/// <summary>
		/// 생성될떼 소켓을 복사해 온다.
		/// </summary>
		public LoadCellPort(Socket socket)
		{
			this.socket = socket;
		}

		#region ▒▒▒▒▒▒▒▒▒▒  Thread관련  ▒▒▒▒▒▒▒▒▒▒
		/// <summary>
		/// LoadCellPort IPAddr 쓰레드 시작
		/// </summary>
		public bool Start(string IPAddr, int PortNo)
		{
			try
			{
				// A second Start while running is refused with false, so only one connect thread
				// is ever created per instance.
				if(m_isRunning)
					return false;
				m_ServerIP = IPAddr;   // Socket IP 설정
				m_ServerPort = PortNo; // Socket Port 설정
				m_isStopped = false;
				// Background thread so a pending connect retry never keeps the process alive at
				// exit.
				m_Th	 = new Thread(new ThreadStart(SocketConn));
				m_Th.IsBackground = true;
				m_Th.Start();	//SocketConn 쓰레드 시작		
				// Set only after the thread started; if thread creation throws, the instance stays
				// startable.
				m_isRunning = true;
				return true;
			}
			catch(Exception ex)
			{ 
				strLogMsg = "LoadCell 통신 스레드 시작 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK,strLogMsg);
				return false;
			}
		}

		/// <summary>
		/// LoadCellPort IPAddr 쓰레드 종료
		/// </summary>
		/// <returns></returns>
		public bool Stop()
		{
			// 수신 쓰레드가 소켓 오류로 재접속하지 않도록 먼저 표시한다
			m_isStopped = true;
			// m_Th 쓰레드 종료 
			if(socket != null)
			{
				socket.Close();
				socket = null;
			}

			if(m_Stream != null)
			{
				m_Stream.Close();
				m_Stream = null;
			}	
		
			if(m_Tcpc != null)
			{
				m_Tcpc.Close();
				m_Tcpc = null;
			}	
		
			if(m_Th != null)
			{
				// Abort only hits the connect thread; a receive thread started by SocketConn is
				// not tracked here. It ends when the closed socket fails, without reconnecting.
				m_Th.Abort();
				m_Th = null;
			}	
			m_Connecting = false;

			// Returns whether the port was marked running, but the cleanup above runs either way.
			if(!m_isRunning)
				return false;

			m_isRunning = false;	// Start 를 다시 할 수 있다
			return true;
		}
		#endregion		
		#region ▒▒▒▒▒▒▒▒▒▒ Socket 이벤트 관련 ▒▒▒▒▒▒▒▒▒▒
		public bool SocketClose()
		{
			//소켓 닫기
			try
			{

				// A socket the device has already dropped is no longer Connected, but it is closed
				// all the same so its handle is freed.
				if(socket != null)
				{
					socket.Close();
					socket = null;		// SocketConn 은 socket 이 없을 때만 새로 접속한다
				}

				if(m_Tcpc != null)
				{
					m_Tcpc.Close();
					m_Tcpc = null;
				}

				if(m_Stream != null)
				{
					m_Stream.Close();
					m_Stream = null;
				}

				strLogMsg = "LoadCell 소켓 종료!!";
				log.LogWrite(TASK,strLogMsg);
				// Clearing these flags lets a later Start or SocketConn run again.
				Common.bLoadStat   = false;
				m_Connecting = false;
				m_isRunning     = false;

				log.AlarmMsg("2010");
			}
			catch(Exception e)
			{
				strLogMsg = "LoadCell 통신 Socket 종료 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK,strLogMsg);
			}
			return true;
		}

		//소켓 연결
		public void SocketConn()
		{
			// Guards against overlapping reconnect loops when send and receive failures both
			// trigger SocketConn: checked and set in one step, and a link another caller has
			// already made is kept. After Stop nothing connects.
			lock(this)
			{
				if(m_Connecting || m_isStopped || socket != null) return;
				m_Connecting = true;
			}

			// Retries every second with no limit until a connect succeeds or the port is stopped;
			// this call blocks its caller for that whole time.
			while(!m_isStopped)
			{
				try
				{
					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 시도";
					log.LogWrite(TASK,strLogMsg);
					HmiSend(strLogMsg);

					// 소켓을 생성하고, 지정 어드레스,지점에 연결한다.
					socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp); 
					socket.Connect(m_ServerIP, m_ServerPort);

					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공";
					log.LogWrite(TASK,strLogMsg);

					log.AlarmMsg("2016");

					//LoadCell 상태
					Common.bLoadStat   = true;
					
					//수신 쓰레드 생성, 시작
					Thread thread = new Thread(new ThreadStart(LoadCellRecv));
					thread.IsBackground = true;
					thread.Start();

					//break, Exception 발생 우회
					break;
				}
				catch(Exception e)
				{
					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 Message[" + e.Message + "]";
					log.LogErrorWrite(TASK,strLogMsg);

					//LoadCell 상태
					Common.bLoadStat = false;
					if(socket != null) socket.Close();		// 실패한 소켓의 핸들을 놓는다
					socket = null;
					Thread.Sleep(1000);
					continue;
				}
			}//while(true)

			m_Connecting = false;
		}//public void SocketConn() 끝

		public bool SocketConn(int intFlag)
		{
			// Always returns false and does nothing with intFlag.
			return false;
		}

		//외부 송신 메서드
		public bool SocketSend(string sndMsg)
		{
			//지정 길이로 바이트 배열 생성
			int bufferLen = sndMsg.Length;
			byte[] bytSendData = new byte[bufferLen];

			// 송신버퍼의 그 이후 문자 데이터 초기화
			bytSendData.Initialize();
			
			//연결 상태이면 (첫 접속 전에는 socket 이 없다)
			if(socket != null && true==socket.Connected)
			{
				//문자열 바이트 변환
				bytSendData = System.Text.Encoding.Default.GetBytes( sndMsg );

				try
				{
					// 송신
					socket.Send(bytSendData);
					return true;
				}
				catch(Exception e)
				{
					strLogMsg = "LoadCell송신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
					log.LogErrorWrite(TASK,strLogMsg);
					HmiSend(strLogMsg);
					SocketClose();
					// CONSTRCVSIZE is reused as a 100 ms pause before reconnecting.
					Thread.Sleep(CONSTRCVSIZE);
					// Reconnects on a background thread, so SocketSend does not wait for the device.
					new Thread(SocketConn) { IsBackground = true }.Start();
				}
			}
			return false;
		}

		/// <summary>
		/// 소켓이 연결되어 있는 동안 한 바이트씩 수신하여 종료 문자까지 모은 뒤
		/// 무게 값을 반영한다.
		/// </summary>
		public void LoadCellRecv()
		{
			try
			{
				// Outer loop: one frame per pass; a fresh 128-byte work buffer is made for each
				// frame.
				while(socket.Connected)
				{
					//루프내에서의 작업버퍼
					byte[] bytRcvData = new byte[intRcvSize];

					int rcvTerm=0;
					int rcvSize = 0;
					byte[] waitdata;

					waitdata = new byte[intRcvSize];					

					while (true)
					{
						// Reads one byte at a time so the terminator byte is seen exactly where it
						// arrives.
						rcvTerm = socket.Receive(waitdata, 1, SocketFlags.None);        // 한 Byte 씩 수신시킨다							
						// 0 bytes means the peer closed the link: the catch below closes and reconnects.
						if (rcvTerm <= 0) throw new SocketException((int)SocketError.ConnectionReset);

						System.Buffer.BlockCopy(waitdata, 0, bytRcvData, rcvSize, rcvTerm);

						// With intGrabNum 1 the frame ends at byte value 2; otherwise it ends at
						// the character 'T'.
						if(1 == Common.intGrabNum)
						{
							// The terminator is checked before rcvSize advances, so the next frame
							// overwrites it at the same index.
							if(2 == Convert.ToChar(bytRcvData[rcvSize]))
								break;
						}
						else
						{
							if('T' == Convert.ToChar(bytRcvData[rcvSize]))
								break;
						}							

						// A frame longer than the 128-byte buffer makes BlockCopy throw, which
						// lands in the general catch; that closes and reconnects.
						rcvSize +=rcvTerm;
					}
					
					//LoadCell -> WEIGHT
					//         2ton :T 02000
					//         3ton :T 03000
					//         5ton :T 05000
					//         10ton:T 10000
					//         20ton:T 20000
					string strMsg = string.Empty;
					strMsg = System.Text.Encoding.Default.GetString(bytRcvData, 0, 8);
					// The weight is taken only when byte 6 holds value 3; the first 6 bytes are
					// then parsed as a number in tons.
					if(3 == Convert.ToChar(bytRcvData[6]))
					{
						strMsg = System.Text.Encoding.Default.GetString(bytRcvData, 0, 6);
						LogSend(strMsg); // Log 기록
						
						//Weight 반영
						lock(this)
						{
							// Tons to kilograms: "02.000" gives 2.0 * 1000 = 2000.
							Common.intWeight = Convert.ToInt32(Convert.ToDouble(strMsg)*1000);
							Common.dblLoadCell = Common.intWeight;	// WorkBeep 중량 비교용 (kg)
						}
						// Resetting the counter marks a fresh weight reading.
						Common.intLoadRcvCnt = 0;
					}				
				}
			}
			catch(SocketException e)
			{
				strLogMsg = "LoadCell수신 SocketException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK,strLogMsg);
				// Socket and IO failures, and a frame that is too long or does not parse, close the
				// link and reconnect from this receive thread.
				SocketClose();
				Thread.Sleep(CONSTRCVSIZE);
				SocketConn();
			}
			catch(IOException e)
			{
				strLogMsg = "LoadCell수신 IOException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK,strLogMsg);
				SocketClose();
				Thread.Sleep(CONSTRCVSIZE);
				SocketConn();
			}
			catch(Exception e)
			{
				strLogMsg = "LoadCell수신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK,strLogMsg);
				SocketClose();
				Thread.Sleep(CONSTRCVSIZE);
				SocketConn();
			}

		}//public void LoadCellRecv()

		/// <summary>
		/// 수신메시지 편집
		/// </summary>
		public void RcvMsgEdit(int intReadSize, string strRcvMsg)
		{
			int count=0;
			int length=0;

			try
			{
				//수신 메시지 버퍼 설정보다 짧을시(즉, 아직 원메시지가 완성되지 않은 경우)
				if(intReadSize < intRcvSize)
				{
					//수신메시지 버퍼 초기화
					strRcvBuf		=	"";
					//최소 버퍼사이즈로 설정
					intRcvSize =    CONSTRCVSIZE;
					return;
				}

				// Without "m" the slice is the 12 characters from the first '.'; a short message
				// throws and clears the buffer below.
				if(strRcvMsg.IndexOf("m")==-1)
				{//kg 자리수
					strRcvMsg=strRcvMsg.Substring(strRcvMsg.IndexOf("."),
						12);
				}
				else
				{//Ton 혹은 자리수
					strRcvMsg=strRcvMsg.Substring(strRcvMsg.IndexOf("m"),
						12);
				}
				
				//문자열에서 숫자가 아닌것 필터링
				strRcvMsg=Regex.Replace(strRcvMsg,@"\D+","");

				//Weight 반영
				lock(this)
				{
					Common.intWeight=Convert.ToInt32(strRcvMsg);
				}
				Common.intLoadRcvCnt = 0;

				//변수에 가져온 메시지 문자열 append
				strRcvBuf += strRcvMsg;

				//바이트 배열 재생성
				byte[] bytRcvData = new Byte[intReadSize];
				
				//수신메시지를 바이트 배열에 복사
				bytRcvData = System.Text.Encoding.Default.GetBytes( strRcvBuf );
				//쌓인 메시지 전체를 HMI로 보낸다
				length = bytRcvData.Length;

				//수신메시지의 바이트단위 길이가 length보다 길거나 같을 경우
				if(bytRcvData.Length >= length)
				{
					//변수 생성
					string strTmpData = "";
					byte[] bytTmpData = new byte[length];

					//바이트 배열을 길이만큼 strTmpData에 담아옴
					strTmpData        = System.Text.Encoding.Default.GetString( bytRcvData, count, length );  
					//담아온 문자열 바이트단위로 분해
					bytTmpData        = System.Text.Encoding.Default.GetBytes( strTmpData );

					//HMI로 수신내역 전송
					HmiSend(strTmpData,bytTmpData); 
					strRcvBuf = "";
				}
				//원메시지 길이가 아직 더 남았을 경우
				else
				{
					//버퍼가 부족한 것이므로 부족한 길이만큼 버퍼 재설정
					intRcvSize = length-bytRcvData.Length;
				}
				// Blocks the calling thread for 300 ms after every processed message.
				Thread.Sleep(300);

			}//try
			catch(Exception e)
			{
				strRcvBuf = "";
				strLogMsg = "LoadCell수신편집 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK,strLogMsg);
			}									
		}//public void RcvMsgEdit()

		#endregion
		#region ▒▒▒▒▒▒▒▒▒▒ HMI 송수신 이벤트 관련 ▒▒▒▒▒▒▒▒▒▒
		// Data 수신
		/// <summary>
		/// HMI 전송이벤트이다.  
		/// </summary>
		public void HmiRecv(TransEventArgs args)
		{
			// Messages raised by the HMI are passed straight to the device socket.
			string sndMsg = args.TransMsg;  
			SocketSend(sndMsg);
            
		}

		//외부 수신 메서드
		public void HmiSend(string strMsg,byte[] bytMsg)
		{
			TransEventArgs e = new TransEventArgs();
			e.TransMsg  = strMsg;
			e.TransByte = bytMsg;
			EventTrans.OnTransLoadCellHmi( e );
		}

		//외부 수신 메서드
		public void HmiSend(string strMsg)
		{
			TransEventArgs e = new TransEventArgs();
			e.TransMsg  = strMsg;
			EventTrans.OnTransLoadCellHmi( e );
		}

		//Log 송신
		public void LogSend(string strMsg)
		{
			TransEventArgs e = new TransEventArgs();
			e.TransMsg  = strMsg;
			EventTrans.OnTransLoadCellLog( e );
		}

		#endregion
	}
}
