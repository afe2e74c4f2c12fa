/*
 * Keeps a TCP client link to a host, cuts its byte stream into frames and passes them to the
 * screen through EventTrans. Start runs SocketConn on a background thread, which retries every
 * second until connected and then starts SocketRecv. Each read goes to RcvMsgEdit, which uses
 * strRcvBuf and intRcvSize to size the next read and to cut frames that begin with HEADER1 or
 * HEADER2. Outgoing text arrives through HmiRecv and goes out through SocketSend. Send and receive
 * failures call SocketClose and then SocketConn, whose locked m_Connecting and m_isStopped check
 * allows one connect loop at a time and none after Stop.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Text;
using System.Net;

namespace CLTS
{
	public class TcpYard : IChatPeer
	{
		/** 전문 구분 **/
		private const string TASK = "TCP";
		/** 수신 상수 **/
		private const int CONSTRCVSIZE = 100;
		//송수신 항목 HEADER
		private const string HEADER1 = "YPPCS";		//호스트->에이피트랜
		private const string HEADER2 = "YPPCR";		//에이피트랜->호스트

		private Thread m_Th;                    /** 쓰레드 객체 **/
		private bool m_isRunning;               /** 쓰레드 실행 여부 **/
		private bool m_Connecting;
		private bool m_isStopped;				/** Stop 후 재접속 금지 **/

		private TcpClient m_Tcpc;               /** Tcp 객체 **/
		private NetworkStream m_Stream;         /** TCP 네트워크 스트링 **/

		private string m_ServerIP;              /** 연결할 서버 IP **/
		private int m_ServerPort;				/** 연결할 서버 PORT **/

		private string strRcvBuf;				/** 수신 버퍼 **/
		private Decoder m_Decoder = Encoding.Default.GetDecoder();	/** 읽기 사이에 걸친 2바이트 문자를 잇는다 **/
		IPEndPoint iep;							/** 소켓 통신 객체 **/
        
		/** 로그 메세지 **/
		private string strLogMsg = "";
		LogManage log = new LogManage();

		/// <summary>
		/// The byte count the next Read asks for. It starts at 30, the header length RcvMsgEdit
		/// needs before it can read the body length, and RcvMsgEdit then sets it to what the
		/// current frame still lacks.
		/// </summary>
		private int intRcvSize = 30;

		/// <summary>
		/// Every message published on EventTrans.transHmiTcp is written to the host by HmiRecv.
		/// Each new instance adds its own handler.
		/// </summary>
		public TcpYard()
		{
			EventTrans.transHmiTcp += new TransEventHandler(HmiRecv);
		}

		/// <summary>
		/// Runs Stop when the collector finalizes the object.
		/// </summary>
		~TcpYard()
		{
			Stop();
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
				// A second Start while running is refused. SocketClose also clears m_isRunning, so
				// Start can run again after a dropped link; SocketConn's guard then decides
				// whether a new connect loop begins.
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

				m_isRunning = true;

				return true;
			}
			catch(Exception e)
			{
				strLogMsg = "TCP 통신 스레드 시작 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]"; 
				log.LogErrorWrite(TASK, strLogMsg);
				HmiSend(strLogMsg);
				
				return false;
			}
		}
        
		/// <summary>
		/// 소켓 서버 종료 (수신 쓰레드는 재접속하지 않고, Start 를 다시 할 수 있다)
		/// </summary>
		/// <returns></returns>
		public bool Stop()
		{
			// The flag is set first so that a connect loop in progress, or a reconnect from an
			// error path, stops instead of opening a new link. Only the thread made by Start is
			// aborted. The receive thread's Read fails on the closed stream, and its SocketConn
			// call returns at once.
			m_isStopped = true;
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

			m_isRunning = false;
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
				// Clearing m_Stream ends SocketRecv's loop and lets SocketConn's guard start a new
				// connect. Clearing bTcpStat makes SocketSend refuse messages until the link is
				// back.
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
				strLogMsg = "TCP 소켓 종료!!"; 
				log.LogWrite(TASK, strLogMsg);
				HmiSend(strLogMsg);
				Common.bTcpStat = false;

				m_Connecting = false;
				m_isRunning = false;

				log.AlarmMsg("2005");
			}
			catch(Exception e)
			{
				strLogMsg = "TCP 통신 Socket 종료 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]"; 
				log.LogErrorWrite(TASK, strLogMsg);
				HmiSend(strLogMsg);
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
			// 송신 오류와 수신 오류가 함께 와도 한번만 접속한다: 확인과 설정을 한번에 하고,
			// 이미 접속되어 있으면 그대로 둔다. Stop 후에는 접속하지 않는다.
			lock(this)
			{
				if(m_Connecting == true || m_isStopped || m_Stream != null) return;
				m_Connecting = true;
			}

			// Each failed attempt waits 1 s and tries again with no limit, so the loop ends only
			// on a connection or on Stop.
			while(!m_isStopped)
			{
				try
				{
					m_Tcpc = new TcpClient();
					// IPAddress.Parse accepts only a literal address. A host name throws here and
					// is retried every second, the same as a refused connect.
					iep = new IPEndPoint(IPAddress.Parse(m_ServerIP), m_ServerPort);
					m_Tcpc.Connect(iep);
					// A Write blocked for over 5 s throws, which sends SocketSend down its
					// close-and-reconnect path.
					m_Tcpc.SendTimeout = 5000;
					m_Stream = m_Tcpc.GetStream();
					
					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공"; 
					log.LogWrite(TASK, strLogMsg);
					log.AlarmMsg("2016");
					HmiSend(strLogMsg);
					// bTcpStat is set before the receive thread starts, so SocketSend accepts
					// messages from this point on.
					Common.bTcpStat = true;
					new Thread(SocketRecv) { IsBackground = true }.Start();
					break;
				}
				catch(Exception e)
				{
					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 Message[" + e.Message + "]";
					log.LogErrorWrite(TASK, strLogMsg);
					HmiSend(strLogMsg);
					Common.bTcpStat = false;
					if(m_Tcpc != null) m_Tcpc.Close();		// 실패한 TcpClient 의 핸들을 놓는다
					Thread.Sleep(1000);
				}
			}
			m_Connecting = false;
		}

		/// <summary>
		/// This overload does nothing and always returns false.
		/// </summary>
		public bool SocketConn(int intFlag)
		{
			return false;
		}

		/***************************************************************************
		 * FUNCTION NAME	: SocketSend()
		 * Discription		: 스트림으로 데이터전송
		 * Parameter		: 
		 * Return  			:
		 ****************************************************************************/
		public bool SocketSend(string sndMsg)
		{
			int len = sndMsg.Length;
			byte[] buffer = new byte[len];
			// While the link is down the message is dropped, not queued, and the caller gets
			// false.
			if (Common.bTcpStat == false)
				return false;

			buffer.Initialize();

			if (m_Stream != null)
			{
				buffer = Encoding.Default.GetBytes(sndMsg);

				try
				{
					m_Stream.Write(buffer, 0, buffer.Length);
					strLogMsg	= TcpSendLog(buffer.Length, sndMsg) + " SIZE[" + buffer.Length.ToString().PadLeft(3) + "] [" + sndMsg + "]";
					if(sndMsg.Substring(0, 7).Equals("YPPCR07"))	log.LogTcpIFWrite(TASK, strLogMsg);
					else											log.LogWrite(TASK, strLogMsg);
					LogSend(strLogMsg);
					return true;
				}
				catch(Exception e)
				{
					strLogMsg = "TCP송신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
					log.LogErrorWrite(TASK, strLogMsg);
					HmiSend(strLogMsg);
					SocketClose();
					// The 100 ms pause reuses CONSTRCVSIZE. The reconnect runs on its own thread,
					// so the caller raising the HMI event does not block on the connect loop.
					Thread.Sleep(CONSTRCVSIZE);
					new Thread(SocketConn) { IsBackground = true }.Start();
				}
			}
			return false;
		}

		/***************************************************************************
		 * FUNCTION NAME	: SocketRecv()
		 * Discription		: 수신
		 * Parameter		: 
		 * Return  			:
		 ****************************************************************************/
		public void SocketRecv()
		{
			try
			{
				while(m_Stream != null)
				{
					// Exactly intRcvSize bytes are asked for, so a read stops at the end of the
					// frame RcvMsgEdit is waiting on instead of running into the next one. Read
					// may still return fewer bytes.
					byte[] bytRecv	= new byte[intRcvSize];
					int intReadSize	= m_Stream.Read(bytRecv, 0, bytRecv.Length);

					// Zero bytes means the host closed the link. Unless a connect is already
					// running or Stop was called, SocketConn then blocks this thread until a new
					// link is made and starts a new SocketRecv, and this one returns.
					if(intReadSize <= 0)
					{
						strLogMsg	= "BYTE[" + intReadSize + "]";
						log.LogTcpIFWrite(TASK, strLogMsg);
						TcpRecvLog(intReadSize, "".PadRight(7));
						SocketClose();
						Thread.Sleep(CONSTRCVSIZE);
						SocketConn();
						return;
					}

					// NUL bytes become spaces, so host padding shows as blanks in the log and on
					// the screen, and character positions are kept.
					for(int i = 0; i < bytRecv.Length; i++)
					{
						if(bytRecv[i] == 0x00) bytRecv[i] = 0x20;
					}

					char[] chrRecv		= new char[intReadSize];
					// GetChars returns the decoded character count. It can be lower than
					// intReadSize when two-byte characters arrive or a lead byte is held for the
					// next read; RcvMsgEdit still gets the byte count.
					string strRcvMsg	= new string(chrRecv, 0, m_Decoder.GetChars(bytRecv, 0, intReadSize, chrRecv, 0));
					strLogMsg	= TcpRecvLog(intReadSize, strRcvMsg) + " SIZE[" + intReadSize.ToString().PadLeft(3) + "] [" + strRcvMsg + "]";
					log.LogTcpIFWrite(TASK, strLogMsg);
					LogSend(strLogMsg);
					RcvMsgEdit(intReadSize, strRcvMsg);
				}
			}
			// 리모트 호스트가 강제로 끊었을 시 이 Exception이 발생한다.
			catch(SocketException e)
			{
				strLogMsg = "TCP수신 SocketException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);
				HmiSend(strLogMsg);
				SocketClose();
				Thread.Sleep(CONSTRCVSIZE);
				SocketConn();
			}
			catch(System.IO.IOException e)
			{
				strLogMsg = "TCP수신 IOException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);
				HmiSend(strLogMsg);
				SocketClose();
				Thread.Sleep(CONSTRCVSIZE);
				SocketConn();
			}
			catch(Exception e)
			{
				// Any other exception is logged, and this thread ends without closing or
				// reconnecting.
				strLogMsg = "TCP수신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);
				HmiSend(strLogMsg);
			}
		}

		public void SndMsg_Edit(string sndMsg)
		{
			
		}

		/// <summary>
		/// HOST에서 들어온 문자를 처리한다.
		/// </summary>
		/// <param name="intReadSize"></param>
		/// <param name="strRcvMsg"></param>
		public void RcvMsgEdit(int intReadSize, String strRcvMsg)
		{
			// A frame starts at HEADER1 or HEADER2 and carries a 4-digit body length at characters
			// 26 to 29 of its 30-byte header. The whole frame is that length plus 70 bytes.
			// Positions below count bytes of the whole buffer, re-encoded with Encoding.Default.
			int intBufLen		= 0;
			int intStartPos		= 0;
			int intBodyLen		= 0;
			int intDataStartPos	= 0;
			string strBuf		= "";

			try
			{
				// A read shorter than requested is kept, and the next read asks for the rest.
				if(intReadSize < intRcvSize)
				{
					strRcvBuf		+= strRcvMsg;
					intRcvSize		-= intReadSize;
					return;
				}

				strRcvBuf += strRcvMsg;

				byte[] bytRcvTot = new Byte[intReadSize];
				bytRcvTot		= Encoding.Default.GetBytes(strRcvBuf); 

				// The earlier of the two headers starts the frame, and anything before it is
				// skipped.
				int intHeaderPos1 = strRcvBuf.IndexOf(HEADER1);
				int intHeaderPos2 = strRcvBuf.IndexOf(HEADER2);
				if(intHeaderPos1 >= 0 && intHeaderPos2 >= 0)
				{
					if(intHeaderPos1 < intHeaderPos2)	intStartPos = intHeaderPos1;
					else								intStartPos = intHeaderPos2;
				}
				else if(intHeaderPos1 >= 0 && intHeaderPos2 < 0)
					intStartPos = intHeaderPos1;
				else if(intHeaderPos1 < 0 && intHeaderPos2 >= 0)
					intStartPos = intHeaderPos2;
				else
				{
					// With no header anywhere, the buffer is dropped and the next read asks for a
					// fresh 30-byte header.
					strRcvBuf = "";
					intRcvSize = 30;
					return;
				}
				
				// From here on positions and lengths are in bytes, as the header's body length is:
				// the header's character position becomes a byte position.
				intStartPos = Encoding.Default.GetByteCount(strRcvBuf.Substring(0, intStartPos));
				intBufLen = bytRcvTot.Length - intStartPos;

				// 헤더가 다 오지 않았으면 헤더부터 남기고 나머지를 요구한다.
				if(intBufLen < 30)
				{
					// Only the bytes from the header on are kept. For a 40-byte buffer with the
					// header at byte 25, 15 bytes stay and the next read asks for 15 more.
					strRcvBuf = Encoding.Default.GetString(bytRcvTot, intStartPos, intBufLen);
					intRcvSize = 30 - intBufLen;
					return;
				}

				strBuf			= Encoding.Default.GetString(bytRcvTot, intStartPos, 30);
				// Non-digits here throw FormatException. The catch then empties strRcvBuf but
				// leaves intRcvSize unchanged.
				intBodyLen		= Convert.ToInt32(strBuf.Substring(26, 4));
				// For a body length of 0100 the frame is 170 bytes. If only the 30-byte header has
				// arrived, the next read asks for 140.
				intDataStartPos	= intBodyLen + 70;

				// 완성본이 들어왔다면, Msg에 Off하여 입력함 (헤더부터 센 길이로 본다)
				if (intBufLen >= intDataStartPos)
				{
					string strCmp	= "";
					byte[] bytCmp	= new Byte[intDataStartPos];
					strCmp		= Encoding.Default.GetString(bytRcvTot, intStartPos, intDataStartPos);
					bytCmp		= Encoding.Default.GetBytes(strCmp);

					// Only frames whose six characters at offset 70 equal Common.strCraneNo reach
					// the HMI. Others are consumed and dropped without a log entry.
					if(strCmp.Substring(70, 6).Equals(Common.strCraneNo))
					{
						strLogMsg	= TcpRecvLog(7, strCmp.Substring(0, 7)) + " SIZE[" + bytCmp.Length.ToString().PadLeft(3) + "] [" + strCmp + "]";
						log.LogWrite(TASK, strLogMsg);
						HmiSend(strCmp, bytCmp);
					}

					// Bytes after the frame become the new buffer, and the next read is sized to
					// their count.
					if(intBufLen > intDataStartPos)
					{
						strRcvBuf = Encoding.Default.GetString(bytRcvTot, intStartPos + intDataStartPos, bytRcvTot.Length - intStartPos - intDataStartPos);
						intRcvSize = bytRcvTot.Length - intStartPos - intDataStartPos;
					}
					else
					{
						strRcvBuf	= "";
						intRcvSize	= 30;
					}
				}
				else
				{
					// The buffer keeps everything, including any bytes before the header, and the
					// next read asks only for the missing bytes.
					intRcvSize = intDataStartPos - intBufLen;
				}
			}
			catch (System.Exception e)
			{
				strRcvBuf = "";
				strLogMsg = "TCP수신편집 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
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
			EventTrans.OnTransTcpHmi(new TransEventArgs() { TransMsg = strMsg, TransByte = bytMsg });
		}

		public void HmiSend(string strMsg)
		{
			EventTrans.OnTransTcpHmi(new TransEventArgs() { TransMsg = strMsg });
		}

		public void LogSend(string strMsg)
		{
			EventTrans.OnTransTcpLog(new TransEventArgs() { TransMsg = strMsg});

		}
		
		//TCP/IP을 통해 송신되는 로그를 생성한다.
		//송신부서에서 송신한 요청사항에 대해 Log와 요청의미에 대한 20자리 String을 반환한다.
		public string TcpSendLog(int intSize, string strMsg)
		{
			// Builds the label from the first 7 characters, or the whole message if intSize is
			// under 7. It also sets shared flags: YPPCR01 sets Common.bSystemOnOff, and YPPCR06,
			// 07 and 08 set Common.bPickPutUsed. The result is padded to 20 characters, so "송신
			// Crane 권상실적" (13 characters) gets 7 spaces. On an exception only "송신 " is returned,
			// padded.
			string strRtnMsg	= "송신 ";
			string strTrxGb		= "";
			try
			{
				if(intSize >= 7)	strTrxGb	= strMsg.Substring(0, 7);
				else				strTrxGb	= strMsg;
				switch(strTrxGb)
				{
					case "YPPCR01":		//PLATE ##########################
						strRtnMsg	+= "Crane 권상실적";
						Common.bSystemOnOff		= true;
						break;
					case "YPPCR02":		//PLATE ##########################
						strRtnMsg	+= "Crane 권하실적";
						break;
					case "YPPCR03":		//PLATE ##########################
						strRtnMsg	+= "Crane 작업지시요구";
						break;
					case "YPPCR04":		//PLATE ##########################
						strRtnMsg	+= "설비 고장복구실적";
						break;
					case "YPPCR06":		//PLATE ##########################
						strRtnMsg	+= "Crane 운전모드 변경";
						Common.bPickPutUsed		= true;
						break;
					case "YPPCR07":		//PLATE ##########################
						strRtnMsg	+= "Crane 위치정보";
						Common.bPickPutUsed = true;
						break;
					case "YPPCR08":		//PLATE ##########################
						strRtnMsg	+= "Interlock 요구/해제";
						Common.bPickPutUsed		= true;
						break;
					case "YPPCR09":		//PLATE ##########################
						strRtnMsg	+= "대차 비상정지 요구";
						break;
					case "YPPCR10":		//PLATE ##########################
						strRtnMsg	+= "픽업 Interlock 상태";
						break;
					default:
						strRtnMsg	+= "기타로그";
						break;
				}
			}
			catch(Exception e)
			{
				strLogMsg = "송신 로그 기록 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]"; 
				log.LogErrorWrite(TASK, strLogMsg);
			}

			return strRtnMsg.PadRight(20);
		}

		//TCP/IP을 통해 수신되는 로그를 생성한다.
		//수신부서에서 처리한 사항에 대해 Log와 처리사항에 대해 20자리 String을 반환한다.
		public string TcpRecvLog(int intSize, string strMsg)
		{
			// The same scheme for received text. YPPCS01 clears Common.bPickPutUsed. This is
			// called by SocketRecv on every raw read and by RcvMsgEdit on each forwarded frame, so
			// any read that begins with YPPCS01 clears the flag.
			string strRtnMsg	= "수신 ";
			string strTrxGb		= "";
			try
			{
				if(intSize >= 7)	strTrxGb	= strMsg.Substring(0, 7);
				else				strTrxGb	= strMsg;
				switch(strTrxGb)
				{
					case "YPPCS01":		//PLATE ##########################
						strRtnMsg	+= "Crane 작업지시";
						Common.bPickPutUsed		= false;
						break;
					case "YPPCS02":		//PLATE ##########################
						strRtnMsg	+= "Crane 초기정보";
						break;
					case "YPPCS03":		//PLATE ##########################
						strRtnMsg	+= "Crane 응답정보";
						break;
					case "YPPCS04":		//PLATE ##########################
						strRtnMsg	+= "설비 Interlock 응답";
						break;
					default:
						strRtnMsg	+= "기타로그";
						break;
				}
			}
			catch(Exception e)
			{
				strLogMsg = "수신 로그 기록 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]"; 
				log.LogErrorWrite(TASK, strLogMsg);
			}

			return strRtnMsg.PadRight(20);
		}
	}
}
