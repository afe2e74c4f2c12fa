/*
 * Turns HMI button presses into outgoing messages. KeyEdit dispatches on the button number and
 * checks job state, position tolerance and link status. It then has a ...TcEdit method fill one of
 * the form's shared message objects (pick, put, mode, fault, request, onoff), whose TcEdit text is
 * handed to TcpSend. The interlock buttons confirm with the operator, find the target zone in
 * initIn and let OnOffTcEdit build and send a lock or release. The send helpers only raise
 * EventTrans events; each except TcpSend is skipped by its own port or setting. Because message
 * objects are reused fields, fill, TcEdit and TcClear must run in the order each caller uses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Net.Sockets;
using System.Data.OracleClient;

namespace CLTS
{
	public partial class HmiScreen : System.Windows.Forms.Form
	{
		/// <summary>
		/// strNo is the button number as text; Convert.ToInt32 throws on non-numeric input before
		/// any check runs. bAutoFlag is passed through to the pick and put builders.
		/// </summary>
		private void KeyEdit(string strNo, bool bAutoFlag)
		{
			int intBtnNo=Convert.ToInt32(strNo);
			string strTemp = null;
			System.Windows.Forms.DialogResult result, result1, result2, result3, result4, result5;

			// With the TCP link down, only buttons 0, 1, 3, 4 and 5 are refused here, since they
			// send over TCP. Button 2 (init request) and buttons 6 and up pass through, because
			// they use other paths or are gated later. Example: link down and "4" raises alarm
			// 2015; link down and "2" still runs Req_Init_Info.
			if(Common.bTcpStat == false && intBtnNo >= 0 && intBtnNo < 6 && intBtnNo != 2)
			{
				log.AlarmMsg("2015");
				msgSet(Common.AlarmMsg1,"L");
				return;
			}

			switch (strNo)
			{
				case "0" :
					// A pick-up report is only allowed while the job state is "up". The crane must
					// also be within the pick tolerances checked by PickPutCheck.
					if(Common.strJobState.Equals("up"))
					{
						if(!PickPutCheck())
						{
							log.AlarmMsg("2003");
							msgSet(Common.AlarmMsg1,"L");
							return;
						}
						//권상실적
						pick.TcClear();
						PickUpTcEdit(bAutoFlag);
						strTemp = pick.TcEdit();

						// If the send throws, the method returns before event 1005 and the address
						// colour refresh. The screen then does not show the report as done.
						try{
							TcpSend(strTemp);
						}
						catch (Exception er)
						{
							MessageBox.Show("권상실적에러");
							strLogMsg = "권상실적()메서드 Exception Message[" + er.Message.ToString() + "] ";
							log.LogErrorWrite(TASK,strLogMsg);
							return;
						}
						log.EventMsg("1005");
						msgSet(Common.EventMsg1,"L");
						Set_LogicAddress_Color();
							
					}
					else
					{
						log.AlarmMsg("2001");
						msgSet(Common.AlarmMsg1,"L");
						return;
					}
					break;
				case "1" :
					// A put-down report needs job state "down" and a position inside the put
					// tolerances. Unlike the pick path, a tolerance failure here does not return
					// early; it only raises alarm 2004 and falls to break.
					if(Common.strJobState.Equals("down"))
					{
						if(PickPutCheck())
						{
							//권하실적
							PutTcEdit(bAutoFlag);
							try{
								strTemp = put.TcEdit();
								TcpSend(strTemp);
							}
							catch(Exception es)
							{
								MessageBox.Show("권하실적에러");
								strLogMsg = "권하실적()메서드 Exception Message[" + es.Message.ToString() + "] ";
								log.LogErrorWrite(TASK,strLogMsg);
								return;
							}				
							
							Set_LogicAddress_Color();
							log.EventMsg("1006");
							// put is cleared only after a successful send, the reverse of the pick
							// path that clears before filling.
							put.TcClear();

							msgSet(Common.EventMsg1,"L");
							intTongOnOffDz = 99999;

						}
						else
						{
							log.AlarmMsg("2004");
							msgSet(Common.AlarmMsg1,"L");
						}
					}
					else
					{
						log.AlarmMsg("2002");
						msgSet(Common.AlarmMsg1,"L");
						return;
					}
					break;
				case "2" :
					Req_Init_Info();
					break;
				case "3" :	//모드변경
					// Clear, fill, then TcEdit: the serialized text reflects only the fields set
					// by ModeTcEdit.
					mode.TcClear();
					ModeTcEdit();
					strTemp = mode.TcEdit();
					
					TcpSend(strTemp);
					break;
				case "4" :	//고장&복구
					fault.TcClear();
					FaultTcEdit();
					strTemp = fault.TcEdit();
					TcpSend(strTemp);
					break;
				case "5" :	//지시 요청
					request.TcClear();
					// Passing 5 makes JisiTcEdit choose OP_TP from the current job state instead
					// of the fixed init code.
					JisiTcEdit(5);
					strTemp = request.TcEdit();
					TcpSend(strTemp);
					break;

				case "6":	//PLC요청(크레인 수동 신호요청)
					// The last-sent id is blanked first. If the PLC link is down it stays empty,
					// and it becomes "PLC_MODE_WREQ" only after PlcSend was called.
					m_Str_Old_Plc_Send_Id = "";
					if(Common.bSbPlcStat == false)
					{
						return;
					}
					// The frame is sent as a fixed string; the manual and automatic requests
					// differ only in their final character. PlcSend may still drop it when
					// GW_HEIGHT_PLC is not "1".
					strTemp = "500000FF03FF00001C001014010000D*00036000010002";
					PlcSend(strTemp);
					log.EventMsg("1019");
					msgSet(Common.EventMsg1,"L");
					m_Str_Old_Plc_Send_Id = "PLC_MODE_WREQ";
					break;

				case "7":	//PLC요청(크레인 자동 신호요청)
					m_Str_Old_Plc_Send_Id = "";
					if(Common.bSbPlcStat == false)
					{						
						return;
					}
					strTemp = "500000FF03FF00001C001014010000D*00036000010001";
					PlcSend(strTemp);
					log.EventMsg("1020");
					msgSet(Common.EventMsg1,"L");
					m_Str_Old_Plc_Send_Id = "PLC_MODE_WREQ";
					break;

				case "8":	//파일러크레인 인터락 설정/해제
					// The label colour only picks which confirmation text is shown. Answering
					// anything but Yes breaks out of the case with nothing sent, and any colour
					// other than these two skips the prompt entirely. The lock or release
					// direction itself is decided later from initIn.IL_STATUS.
					if(lbl_IL_Pick.BackColor == Color.DarkOrange)	// 해제시에는 한번더 체크함
					{
						result1 = MessageBox.Show("파일러 인터락 설정하시겠습니까?", "파일러 I/L 설정",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if( result1 != DialogResult.Yes)
						{
							break;
						}
					}
					else if(lbl_IL_Pick.BackColor == Color.LawnGreen)
					{
						result = MessageBox.Show("파일러 인터락 해제하시겠습니까?", "파일러 I/L 해제",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if( result != DialogResult.Yes)
						{
							break;
						}
					}
					MakerPickUpCRIL();

					break;
				
				case "9":	//지게차 인터락 설정/해제
					if(lbl_IL_Car.BackColor == Color.DarkOrange)	// 해제시에는 한번더 체크함
					{
						result2 = MessageBox.Show("디파일러 인터락 설정하시겠습니까?", "디파일러 I/L 설정",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if( result2 != DialogResult.Yes)
						{
							break;
						}
					}
					else if(lbl_IL_Car.BackColor == Color.LawnGreen)
					{
						result3 = MessageBox.Show("디파일러 인터락 해제하시겠습니까?", "디파일러 I/L 해제",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if( result3 != DialogResult.Yes)
						{
							break;
						}
					}
					MakerBuggyIL();
					break;
				
				case "10":	// 스카핑크레인 인터락 설정/해제
					// For the scarfing zone the prompt does not set the direction either:
					// MakerScarfingIL locks or releases based on where the crane is.
					if(lbl_IL_Sca.BackColor == Color.DarkOrange)	// 해제시에는 한번더 체크함
					{
						result4 = MessageBox.Show(btn_IL_Sca.Text + " 인터락 설정하시겠습니까?", "스카핑 I/L 설정",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if( result4 != DialogResult.Yes)
						{
							break;
						}
					}
					else if(lbl_IL_Sca.BackColor == Color.LawnGreen)
					{
						result5 = MessageBox.Show(btn_IL_Sca.Text + " 인터락 해제하시겠습니까?", "스카핑 I/L 해제",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if( result5 != DialogResult.Yes)
						{
							break;
						}
					}
					MakerScarfingIL();

					break;
				case "11":	//충돌방지
					// Toggles flag 0: "0" becomes "1", and any other value becomes "0".
					if(Common.strPlcCD0 == "0")
					{
						Common.strPlcCD0 = "1";
						msgSet("충돌방지 기능을 사용합니다","L");
						log.LogPlcCDIFWrite(TASK,"충돌방지 기능을 사용합니다");
					}
					else
					{
						Common.strPlcCD0 = "0";
						msgSet("충돌방지 기능을 중지합니다","L");
						log.LogPlcCDIFWrite(TASK,"충돌방지 기능을 중지합니다");
					}
					// All seven flags are sent together, CD0 first through CD6, so the other six
					// are re-sent with their current values.
					strTemp = Common.strPlcCD0 + Common.strPlcCD1 + Common.strPlcCD2 + Common.strPlcCD3 + Common.strPlcCD4 + Common.strPlcCD5 + Common.strPlcCD6;
					PlcCDSend(strTemp);							
					break;
			}
		}

		private void MakerPickUpCRIL()	// 파일러크레인
		{
			int i;

			// Linear search for the first zone whose equipment code starts with "DAPU02". Every
			// entry checked must be at least six characters long, or Substring throws. If nothing
			// matches, i ends equal to m_nYardZoneCount, which the next check uses as "not found".
			for(i=0; i<m_nYardZoneCount; i++)
			{
				if(initIn.IL_EQP_CD[i].Substring(0,6) == "DAPU02")
					break;
			}
			if(i == m_nYardZoneCount)
			{
				log.EventMsg("초기정보에 파일러크레인 정보가 없습니다");
				msgSet(Common.EventMsg1,"L");
				return;
			}

			// The request inverts the current state: "L" asks for release, "R" asks for lock. Any
			// other status sends nothing and reports an error.
			if(initIn.IL_STATUS[i] == "L")		// 인터락 설정 상태이면 해제
			{
				onoff.LOCK_CODE = "R";
				if(OnOffTcEdit(i, UNLOCK, PILER) == 0) return;	// 거부되면 OnOffTcEdit의 메세지를 남긴다
				log.EventMsg(initIn.IL_EQP_CD[i] + " 파일러 인터락 해제 요청되었습니다");
				msgSet(Common.EventMsg1,"L");
				return;
			}
			else if(initIn.IL_STATUS[i] == "R")	// 인터락 해제 상태이면 설정
			{
				onoff.LOCK_CODE = "L";
				if(OnOffTcEdit(i, LOCK, PILER) == 0) return;	// 거부되면 OnOffTcEdit의 메세지를 남긴다
				log.EventMsg(initIn.IL_EQP_CD[i] + " 파일러 인터락 설정 요청되었습니다");
				msgSet(Common.EventMsg1,"L");
				return;
			}

			log.EventMsg("인터락 설정/해제구분 오류입니다");
			msgSet(Common.EventMsg1,"L");
			return;
		}

		private void MakerBuggyIL()	// 디파일러크레인
		{
			int i;

			for(i=0; i<m_nYardZoneCount; i++)
			{
				// Same search and toggle as MakerPickUpCRIL, but it targets the zone code starting
				// "DAPU01" and passes DEPILER.
				if(initIn.IL_EQP_CD[i].Substring(0,6) == "DAPU01")
					break;
			}
			if(i == m_nYardZoneCount)
			{
				log.EventMsg("초기정보에 디파일러크레인 정보가 없습니다");
				msgSet(Common.EventMsg1,"L");
				return;
			}

			if(initIn.IL_STATUS[i] == "L")		// 인터락 설정 상태이면 해제
			{
				onoff.LOCK_CODE = "R";
				if(OnOffTcEdit(i, UNLOCK, DEPILER) == 0) return;	// 거부되면 OnOffTcEdit의 메세지를 남긴다
				log.EventMsg(initIn.IL_EQP_CD[i] + " 디파일러 인터락 해제 요청되었습니다");
				msgSet(Common.EventMsg1,"L");
				return;
			}
			else if(initIn.IL_STATUS[i] == "R")	// 인터락 해제 상태이면 설정
			{
				onoff.LOCK_CODE = "L";
				if(OnOffTcEdit(i, LOCK, DEPILER) == 0) return;	// 거부되면 OnOffTcEdit의 메세지를 남긴다
				log.EventMsg(initIn.IL_EQP_CD[i] + " 디파일러 인터락 설정 요청되었습니다");
				msgSet(Common.EventMsg1,"L");
				return;
			}

			log.EventMsg("인터락 설정/해제구분 오류입니다");
			msgSet(Common.EventMsg1,"L");
			return;
		}


		private void MakerScarfingIL()	// 핸드스카핑크레인
		{
			int i;
			// SeekMachineZone returns -1 when no zone matches, which is handled right below.
			i = SeekMachineZone("ABSB01");
			if(i == -1)
			{
				log.EventMsg("초기정보에 핸드스카핑 인터락 구간이 없습니다");
				msgSet(Common.EventMsg1,"L");
				return;
			}
			int inCheck = ZONE_OUT;
			// The zone rectangle is widened by the offset on each side, and every bound is strict.
			// Example: cross start 1000, end 2000, offset 50 counts DX 951 to 2049 as inside; 950
			// and 2050 count as outside. The same rule applies to DY with the forward bounds. The
			// initIn strings must parse as integers, or Convert throws.
			if(Common.intDX > Convert.ToInt32(initIn.CROSS_CRD_START[i]) - Convert.ToInt32(initIn.CROSS_CRD_OFFSET[i]) 
				&& Common.intDX < Convert.ToInt32(initIn.CROSS_CRD_END[i]) + Convert.ToInt32(initIn.CROSS_CRD_OFFSET[i])
				&& Common.intDY > Convert.ToInt32(initIn.FORWARD_CRD_START[i]) - Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[i])
				&& Common.intDY < Convert.ToInt32(initIn.FORWARD_CRD_END[i]) + Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[i]))
			{
				inCheck = ZONE_IN;
			}
			else
			{
				inCheck = ZONE_OUT;
			}
			

			// Direction comes from position, not from IL_STATUS: inside the zone requests a lock,
			// outside requests a release.
			if(inCheck == ZONE_IN)	// 레일아래 존재시 설정요청
			{
				if(OnOffTcEdit(i, LOCK, DEPILER) == 0) return;	// 거부되면 OnOffTcEdit의 메세지를 남긴다
				log.EventMsg(btn_IL_Sca.Text + " 핸드스카핑장 인터락 설정 요청되었습니다");
				msgSet(Common.EventMsg1,"L");
				return;
			}
			else	// 레일바깥이면 해제요청 
			{
				if(OnOffTcEdit(i, UNLOCK, DEPILER) == 0) return;	// 거부되면 OnOffTcEdit의 메세지를 남긴다
				log.EventMsg(btn_IL_Sca.Text + " 핸드스카핑장 인터락 해제 요청되었습니다");
				msgSet(Common.EventMsg1,"L");
				return;
			}
		}

		public void JisiButtonColor()
		{

		}


		public void ButtonColor(System.Windows.Forms.Button button, bool bClick) 
		{
			

		}

		/// <summary>
		/// Returns false as soon as any required axis is outside its band. Each band is exclusive
		/// at both ends: with minus -30 and plus 30, DX from -29 to 29 passes. Grab class "1"
		/// checks DY, "2" checks DY2, "B" checks both, and any other class checks DX only. A job
		/// state other than "up" or "down" always returns true.
		/// </summary>
		public bool PickPutCheck()						//권상 1, 권하 1, 비정상 0
		{
			if(Common.strJobState.Equals("up"))
				{
					if(Common.intDX >= intPickTolDxPlus || Common.intDX <= intPickTolDxMinus)
					{
						return false;											//비정상
					}
					if(jisi.strGRAB_USE_CLS == "1" || jisi.strGRAB_USE_CLS == "B")
					{
						if(Common.intDY >= intPickTolDyPlus || Common.intDY <= intPickTolDyMinus)
						{
							return false;											//비정상
						}
					}
					if(jisi.strGRAB_USE_CLS == "2" || jisi.strGRAB_USE_CLS == "B")
					{
						if(Common.intDY2 >= intPickTolDyPlus2 || Common.intDY2 <= intPickTolDyMinus2)
						{
							return false;											//비정상
						}
					}
				}
				if(Common.strJobState.Equals("down"))
				{
					if(Common.intDX >= intPutTolDxPlus || Common.intDX <= intPutTolDxMinus)
					{
						return false;											//비정상
					}
					if(jisi.strGRAB_USE_CLS == "1" || jisi.strGRAB_USE_CLS == "B")
					{
						if(Common.intDY >= intPutTolDyPlus || Common.intDY <= intPutTolDyMinus)
						{
							return false;											//비정상
						}
					}
					if(jisi.strGRAB_USE_CLS == "2" || jisi.strGRAB_USE_CLS == "B")
					{
						if(Common.intDY2 >= intPutTolDyPlus2 || Common.intDY2 <= intPutTolDyMinus2)
						{
							return false;											//비정상
						}
					}
				}
			return true;								// 정상 리턴
		}


		public void PickUpTcEdit(bool bAutoFlag)
		{
			pick.strHeader = Common.strSndHeader1;								//헤       더
			pick.strRiseDate = DateToString();						//발 생 일 시(DATE)
			pick.strRiseTime = TimeToString();						//발 생 일 시(TIME)
			pick.strSystem = "I";									//시   스   템
			pick.EQP_CD = strCraneNo;								//설비코드
			pick.HNDL_MODE = Common.strMode;						//핸 들 모 드(1 수동, 2 자동)
			pick.OP_TP = "2";										//선택 구분
			pick.SCHE_CD = jisi.strSCHE_CD;							//스케쥴코드		
			pick.CR_OP_INDI_ID = jisi.strCR_OP_INDI_ID;				//ID
			pick.UP_LOAD_LOC = jisi.strUP_LOAD_LOC;					//상차위치
			pick.UP_DAN = jisi.strUP_DAN;							//단
			pick.UP_CVRING_ALW = Common.intDX.ToString();			//횡행력
			pick.UP_CSW_ALW = Common.intDY.ToString();				//주행력
			pick.UP_CSW_ALW2 = Common.intDY2.ToString();			//제행력

			// "{0:0000#}" pads to at least five digits, and Substring then keeps the last five.
			// Example: 123 gives "00123", and 123456 becomes "23456".
			pick.UP_HEIT = string.Format("{0:0000#}", Common.intDZ);//상승높이
			pick.UP_HEIT = pick.UP_HEIT.Substring(pick.UP_HEIT.Length-5, 5);

			pick.OHC_CR_INDI_DT = OHC_CR_INDI_DT;					// OHC 크레인 지시 일시
			pick.OHC_INDI_CVRING_ALW = intJisiDx.ToString();		// OHC 지시 횡행력
			pick.OHC_INDI_CSW_ALW = intJisiDy.ToString();			// OHC 지시 주행력
			pick.OHC_INDI_CSW_ALW2 = intJisiDy2.ToString();			// OHC 지시 제행력
			pick.OHC_UP_LOC_MOVE_ST_DT = OHC_UP_LOC_MOVE_ST_DT;		// OHC 상차작업지시 장소이동 시작 일시
			pick.OHC_UP_LOC_MOVE_ED_DT = OHC_UP_LOC_MOVE_ED_DT;		// OHC 상차작업지시 장소이동 완료 일시
			pick.OHC_UP_OP_DT = DateTimeToString();					// OHC 상차작업지시 일시
			// Same pattern at seven digits: 4500 gives "0004500", and longer values keep only
			// their last seven digits.
			pick.LOADCELL_WGT = string.Format("{0:000000#}", Common.intWeight);		// LOADCELL_WGT
			pick.LOADCELL_WGT = pick.LOADCELL_WGT.Substring(pick.LOADCELL_WGT.Length-7, 7);
		}

		/// <summary>
		/// Fills only the put fields. The caller serializes it with put.TcEdit and clears it after
		/// sending.
		/// </summary>
		public void PutTcEdit(bool bAutoFlag)
		{
			put.strHeader = Common.strSndHeader2;					// 헤       더
			put.strRiseDate = DateToString();						// 발 생 일 시(DATE)
			put.strRiseTime = TimeToString();						// 발 생 일 시(TIME)
			put.strSystem = "I";									// 시   스   템
			put.EQP_CD = strCraneNo;								// 설비코드
			put.HNDL_MODE = Common.strMode;							// 핸 들 모 드(1 수동, 2 자동)
			put.OP_TP = "4";										// 선택 구분
			put.SCHE_CD = jisi.strSCHE_CD;							// 스케쥴코드
			put.CR_OP_INDI_ID = jisi.strCR_OP_INDI_ID;				// ID
			put.DOWN_LOAD_LOC = jisi.strDOWN_LOAD_LOC;				// 탑재위치코드
			put.DOWN_DAN = jisi.strDOWN_DAN;						// 단
			put.DOWN_CVRING_ALW = Common.intDX.ToString();			// 횡행력
			put.DOWN_CSW_ALW = Common.intDY.ToString();				// 주행력
			put.DOWN_CSW_ALW2 = Common.intDY2.ToString();			// 제행력

			put.DOWN_HEIT = string.Format("{0:0000#}", Common.intDZ);
			put.DOWN_HEIT = put.DOWN_HEIT.Substring(put.DOWN_HEIT.Length-5, 5);

			put.OHC_DOWN_LOC_MOVE_ST_DT = OHC_DOWN_LOC_MOVE_ST_DT;	// OHC 하차작업지시 장소이동 시작 일시
			put.OHC_DOWN_LOC_MOVE_ED_DT = OHC_DOWN_LOC_MOVE_ED_DT;	// OHC 하차작업지시 장소이동 완료 일시
			put.OHC_DOWN_OP_DT = DateTimeToString();				// OHC 하차작업지시 일시			
		}


		public void JisiTcEdit(int btnNum)	//지시요청
		{
			request.strHeader = Common.strSndHeader3;				// 헤       더
			request.strRiseDate = DateToString();					// 발 생 일 시(DATE)
			request.strRiseTime = TimeToString();					// 발 생 일 시(TIME)
			request.strSystem = "I";								// 시   스   템
			request.EQP_CD = strCraneNo;							// 설비코드
			request.HNDL_MODE = Common.strMode;						// 핸 들 모 드(1 수동, 2 자동)

			// Code 2 marks an init-style request with OP_TP "9". Any other value maps job state
			// "up" to "1", "down" to "3" and anything else to "W".
			if(btnNum == 2)
			{
				request.OP_TP = "9";
				log.EventMsg("1015");
			}
			else
			{
				if(Common.strJobState == "up")
				{
					request.OP_TP = "1";
				}
				else if(Common.strJobState == "down")
				{
					request.OP_TP = "3";
				}
				else
				{
					request.OP_TP = "W";
				}
				log.EventMsg("1007");
			}

			// Empty schedule code and id are replaced with runs of spaces, 8 and 18 wide, so the
			// fields still have content when empty.
			if(jisi.strSCHE_CD.Length != 0)
			{
				request.SCHE_CD = jisi.strSCHE_CD;						// 스케쥴코드
			}
			else
			{
				request.SCHE_CD = "        ";							// 스케쥴코드
			}
			if(jisi.strCR_OP_INDI_ID.Length != 0)
			{
				request.CR_OP_INDI_ID = jisi.strCR_OP_INDI_ID;			// ID
			}
			else
			{
				request.CR_OP_INDI_ID = "                  ";			// ID
			}
			request.CUR_CROSS_CRD = Common.intDX.ToString();		// 횡행위치
			request.CUR_FORWARD_CRD = Common.intDY.ToString();		// 주행위치
			request.CUR_FORWARD_CRD2 = Common.intDY2.ToString();	// 제행위치

			msgSet(Common.EventMsg1,"L");
		}

		public void FaultTcEdit()
		{
			fault.strHeader = Common.strSndHeader4;					// 헤       더
			fault.strRiseDate = DateToString();						// 발 생 일 시(DATE)
			fault.strRiseTime = TimeToString();						// 발 생 일 시(TIME)
			fault.strSystem = "I";									// 시   스   템
			fault.EQP_CD = strCraneNo;								// 설비코드
			// Sends the opposite of the current fault state: "R" reports "B", any other value
			// reports "R". Common.strFault itself is not changed here.
			if(Common.strFault.Equals("R"))
			{	
				fault.PROB_STATUS = "B";								// 고장(B), 수리(R), 접촉(U), 이탈(D)
				log.EventMsg("1013");
			}
			else 
			{
				fault.PROB_STATUS = "R";								// 고장(B), 수리(R), 접촉(U), 이탈(D)
				log.EventMsg("1014");
			}
			fault.YD_EQP_PAUSE_CODE = "0000";
			fault.YD_EQP_TRBL_RCVR_DT = DateTimeToString();

			msgSet(Common.EventMsg1,"L");
		}


		public void ModeTcEdit()
		{
			mode.strHeader = Common.strSndHeader6;					// 헤       더
			mode.strRiseDate = DateToString();						// 발 생 일 시(DATE)
			mode.strRiseTime = TimeToString();						// 발 생 일 시(TIME)
			mode.strSystem = "I";									// 시   스   템
			mode.EQP_CD = strCraneNo;								// 설비코드
			// Requests the opposite mode: "1" asks for "2", and any other value asks for "1".
			// Common.strMode is not changed here.
			if(Common.strMode.Equals("1"))
			{	
				mode.HNDL_MODE = "2";								// 핸 들 모 드(1 수동, 2  자동)
				log.EventMsg("1017");
			}
			else 
			{
				mode.HNDL_MODE = "1";								// 핸 들 모 드(1 수동, 2  자동)
				log.EventMsg("1016");
			}

			msgSet(Common.EventMsg1,"L");
		}


		public void CraneXYTcEdit()
		{
			crposi.strHeader = Common.strSndHeader7;
			crposi.strRiseDate = DateToString();
			crposi.strRiseTime = TimeToString();
			crposi.strSystem = "I";
			crposi.EQP_CD = strCraneNo;
			crposi.CUR_CROSS_CRD = Common.intDX.ToString();
			crposi.CUR_FORWARD_CRD = Common.intDY.ToString();		// 주행위치
			crposi.CUR_FORWARD_CRD2 = Common.intDY2.ToString();		// 제행위치
			
		}


		/// <summary>
		/// Fills, sends, then clears crposi, so the object is empty between position reports.
		/// </summary>
		private void CranePosiSend()
		{
			
			CraneXYTcEdit();
			TcpSend(crposi.TcEdit());	
			crposi.TcClear();		
			
		}
		

		/// <summary>
		/// pilCheck 0 (piler) and 1 (de-piler, scarfing) get the interlock header and proceed; any
		/// other value, or a mach_gbn other than 0 or 1, returns 0 without sending. It returns 1
		/// once the message is sent.
		/// </summary>
		public int OnOffTcEdit(int index, int req_gbn, int pilCheck )
		{
			if( pilCheck == PILER || pilCheck == DEPILER) 
			{
				onoff.strHeader = Common.strSndHeader8;							// 인터락 HEADER
			} 
			else 
			{
				msgSet("인터락 설정 헤더 오류입니다. [" + pilCheck.ToString() + "]","L");
				return 0;
			}
			
			onoff.strRiseDate = DateToString();					// 발 생 일 시(DATE)
			onoff.strRiseTime = TimeToString();					// 발 생 일 시(TIME)
			onoff.strSystem = "I";								// 시   스   템
			onoff.EQP_CD = strCraneNo;							// 설비코드
			// index must be a valid position in initIn.IL_EQP_CD; callers pass the zone index they
			// just looked up.
			onoff.IL_EQP_CD = initIn.IL_EQP_CD[index];			// 인터락 대상설비코드
			if(req_gbn == LOCK)
			{
				onoff.LOCK_CODE = "L";
			}
			else
			{
				onoff.LOCK_CODE = "R";
			}

			// The message wording and the final check use the form field mach_gbn, not the
			// pilCheck argument.
			if(mach_gbn == PILER)
			{//파일러크레인

				if(req_gbn == LOCK)
				{
					msgSet(initIn.IL_EQP_CD[index] + " 파일러 인터락설정 요청하였습니다","L");
				}
				else
				{
					msgSet(initIn.IL_EQP_CD[index] + " 파일러 인터락해제 요청하였습니다","L");
				}
			}
			else if(mach_gbn == DEPILER)
			{//지게차

				if(req_gbn == LOCK)
				{
					msgSet(initIn.IL_EQP_CD[index] + " 디파일러 인터락설정 요청하였습니다","L");
				}
				else
				{
					msgSet(initIn.IL_EQP_CD[index] + " 디파일러 인터락해제 요청하였습니다","L");
				}
			}
			else
			{
				msgSet("인터락 설비 구분이 없습니다","L");
				return 0;
			}

			// The lock request is sent only after both the pilCheck and mach_gbn checks have
			// passed.
			TcpSend(onoff.TcEdit());

			return 1;
		}


		/// <summary>
		/// Fills tcstop without sending it or clearing it, so the caller must serialize and send
		/// it.
		/// </summary>
		public void TcStopTcEdit(string bgy_no)
		{
			tcstop.strHeader = Common.strSndHeader9;				// 헤       더
			tcstop.strRiseDate = DateToString();					// 발 생 일 시(DATE)
			tcstop.strRiseTime = TimeToString();					// 발 생 일 시(TIME)
			tcstop.strSystem = "I";								// 시   스   템
			tcstop.EQP_CD = strCraneNo;							// 설비코드
			tcstop.TR_EQP_CD = bgy_no;							// 대차코드
		}
		public void StatRcvTcEdit(string strMsg)
		{
			
		}


		public void TcSndPlcTcEdit()
		{
			// The frame header fields are fixed constants; only the fields after NumDevPoint vary
			// per call.
			Plc.SubHeader = "5000";
			Plc.NetworkNo = "00";
			Plc.PcNo = "FF";
			Plc.IoNo = "03FF";
			Plc.StationNo = "00";
			Plc.ReDataLength = "0040";
			Plc.CpuTimer = "0010";
			Plc.Command = "1401";
			Plc.SubCommand = "0000";
			Plc.Type = "D*";
			Plc.WriteMemory = "000350";
			Plc.NumDevPoint = "000A";
			Plc.sheet = jisi.intCR_INDI_T_SHT.ToString();	// 매수
			Plc.slab_width = jisi.dblCR_MAX_WTH.ToString();		// 폭
			// Convert.ToInt32 on a double rounds to the nearest integer, with halves going to the
			// even value. For example, 12.5 becomes 12 and 13.5 becomes 14. dblMAT_THK must hold
			// at least five entries.
			Plc.slab_thk = Convert.ToInt32(jisi.dblCR_INDI_T_THK).ToString();	// 두께(Slab, 단 7~25 page 보면 용어정리 되어 있습니다)
			Plc.no1_thk = Convert.ToInt32(jisi.dblMAT_THK[0]).ToString();		// 두께(No 1번 두께 8~20)
			Plc.no2_thk = Convert.ToInt32(jisi.dblMAT_THK[1]).ToString();		// 두께(No 2번 두께 8~20)
			Plc.no3_thk = Convert.ToInt32(jisi.dblMAT_THK[2]).ToString();		// 두께(No 3번 두께 8~20)
			Plc.no4_thk = Convert.ToInt32(jisi.dblMAT_THK[3]).ToString();		// 두께(No 4번 두께 8~20)
			Plc.no5_thk = Convert.ToInt32(jisi.dblMAT_THK[4]).ToString();		// 두께(No 5번 두께 8~20)
			Plc.sb_hit_offset = intVision.ToString();					// 타각
			// For a tong mode other than "S", "A" or "M", op_mode keeps whatever value it held
			// before.
			if(Common.strTongMode == "S")
			{
				Plc.op_mode = "0002";					// 속도 모드
			}
			else if(Common.strTongMode == "A")
			{
				Plc.op_mode = "0001";					// 자동 모드
			}
			else if(Common.strTongMode == "M")
			{
				Plc.op_mode = "0000";					// 수동 모드
			}
		}

		
		public void PutTroubleTcEdit()
		{

		}
		public void AutoPickUpTcEdit()
		{

		}
		public void SystemOnOffTcEdit(bool bSystemOnOff)
		{

		}

		/// <summary>
		/// Raises the TCP transmit event unconditionally. Link status is checked by callers such as
		/// KeyEdit, not here.
		/// </summary>
		public void TcpSend(string strMsg)
		{
			EventTrans.OnTransHmiTcp(new TransEventArgs { TransMsg = strMsg });
		}

		public void DzSend(string strMsg)
		{
			// A port of 0 means this channel is not in use, and the message is silently dropped.
			if(intDzPort == 0)
				return;
			EventTrans.OnTransHmiDz(new TransEventArgs { TransMsg = strMsg });
		}

		public void DzSend2(string strMsg)
		{
			if(intDzPort2 == 0)
				return;
			EventTrans.OnTransHmiDz2(new TransEventArgs { TransMsg = strMsg });
		}

		public void PlcSend(string strMsg)
		{
			// PLC frames are raised only when the init setting GW_HEIGHT_PLC is "1"; otherwise
			// they are dropped.
			if(initIn.GW_HEIGHT_PLC != "1")
				return;
			EventTrans.OnTransHmiPlc(new TransEventArgs { TransMsg = strMsg });
		}


		public void PlcCDSend(string strMsg)
		{
			// Collision-flag frames are dropped when the port is 0. Note that KeyEdit changes
			// Common.strPlcCD0 before calling this, so the flag stays changed locally even when
			// nothing is sent.
			if(intPlcCDPort == 0)
				return;
			EventTrans.OnTransHmiPlcCD(new TransEventArgs { TransMsg = strMsg });
		}
	}
}
