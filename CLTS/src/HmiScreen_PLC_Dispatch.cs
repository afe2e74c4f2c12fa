/*
 * Decodes replies from the slab-tong PLC and the collision-avoidance PLC, applies the crane's
 * initial settings and work orders to the screen and to Common, and handles interlock replies,
 * clock setting and a few buttons. PlcRecv copies a 66-character frame's bytes into tcSbPlc, loads
 * it into SbPlc, runs Set_TongStates on the UI thread and then matches the reply against
 * m_Str_Old_Plc_Send_Id. CraneInfoSet checks initIn field by field and zeroes the interlock
 * counters that EqCrStatDisp later sets to 4. JisiDisp shows jisi and derives the pick and put
 * tolerance windows. PlcRecv, PlcCDRecv, CraneInfoSet, JisiDisp and EqCrStatDisp log exceptions
 * through log.LogErrorWrite and do not rethrow them.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CLTS
{
    public partial class HmiScreen
    {
        /// <summary>
        /// Handles one slab-tong PLC reply: check the length, copy the raw bytes into tcSbPlc,
        /// refresh the tong display, then judge the reply against the request that was last sent.
        /// </summary>
        public void PlcRecv(TransEventArgs args)//--데이터-송수신 이벤트 receive 
        {
            String PLCID;
            String msgText;
            try
            {
                // Only 66-character messages are decoded; timer4 is switched on again before this
                // early return as well as at the normal end of the method.
                if (args.TransMsg.Length != 66)
                {
                    timer4.Enabled = true;
                    return;
                }
                // Both the PLC id and msgText rely on TransMsg being at least seven characters
                // long, which the length check above guarantees.
                PLCID = args.TransMsg.Substring(0, 7).Trim();
      

                msgText = "[" + String.Format("{0:yyyyMMdd HH:mm:ss}", DateTime.Now) + "] [" + args.TransMsg + "]";

                // Only msgText depends on the five-character prefix; a message with an unknown
                // prefix still goes on to be decoded below.
                if (args.TransMsg.Substring(0, 5).Equals("YHRTC"))
                {
                    msgText = "Plc수신 [" + msgText;
                }
                else if (args.TransMsg.Substring(0, 5).Equals("YPPCT"))
                {
                    msgText = "Plc송신 [" + msgText;
                }
                else
                {
                    msgText = "정의되지않은 메세지 수신 [" + msgText;
                }

                // The byte array has to be pinned with fixed so the garbage collector cannot move
                // it while PtrToStructure copies its bytes into the existing tcSbPlc object.
                unsafe
                {
                    fixed (byte* ptr = args.TransByte)
                    {
                        Marshal.PtrToStructure(new IntPtr(ptr), tcSbPlc);
                    }
                }
  
                // SbPlc is cleared first so that no field from an earlier reply survives, then it
                // is filled from tcSbPlc; all of the checks below read SbPlc.
                SbPlc.TcClear();
                SbPlc.TcEdit(tcSbPlc);
                // The tong mode is saved before Set_TongStates can overwrite Common.strTongMode,
                // so the check below can detect a switch from M to A caused by this reply.
                old_mode = Common.strTongMode;


                // Set_TongStates writes to labels, so it has to run on the UI thread; Invoke waits
                // until it has finished, which means Common.strTongMode is current before the
                // comparison with old_mode.
                MethodInvoker mi = delegate
                {
                    Set_TongStates();
                };
                this.Invoke(mi);

                // m_Str_Old_Plc_Send_Id names the request that this reply answers; it is cleared
                // to "" at the end, so a second reply without a new request lands in the
                // abnormal-reply branch.
                if (m_Str_Old_Plc_Send_Id == "PLC_RREQ")
                {
                    // The reply counts as successful only when SubHeader is "D000" and
                    // CompleteCode is "0000"; any other pair shows the read-failure message.
                    if (SbPlc.SubHeader == "D000" && SbPlc.CompleteCode == "0000")
                    {
                        // The fixed frame is sent only when a successful read shows the mode going
                        // from M before to A now; if Set_TongStates returned early, the mode did
                        // not change and nothing is sent.
                        if ("M" == old_mode && "A" == Common.strTongMode)
                        {
                            PlcSend("500000FF03FF00001C001014010000D*00036000010002");
                        }
                    }
                    else
                    {
                        msgSet("PLC 읽기 실패!", "L");
                    }
                }

                // The write requests use the same success test on SubHeader and CompleteCode, and
                // each shows its own success or failure text.
                if (m_Str_Old_Plc_Send_Id == "PLC_MODE_WREQ")
                {

                    if (SbPlc.SubHeader == "D000" && SbPlc.CompleteCode == "0000")
                    {
                        msgSet("PLC 모드변경 성공", "L");
                    }
                    else
                    {
                        msgSet("PLC 모드변경 실패!", "L");
                    }
                }
                else if (m_Str_Old_Plc_Send_Id == "PLC_ORDER_WREQ")
                {
                    if (SbPlc.SubHeader == "D000" && SbPlc.CompleteCode == "0000")
                    {
                        msgSet("PLC 작업정보 성공!", "L");
                    }
                    else
                    {
                        msgSet("PLC 작업정보 실패!", "L");
                    }
                }
                else if (m_Str_Old_Plc_Send_Id == "PLC_RREQ")
                {
;
                }
                else
                {
                    // Any id that none of the branches above handles, including "" after an
                    // earlier reply has cleared it, is reported here as an abnormal response.
                    msgSet("PLC 이상 응답!", "L");
                }

                // The id is cleared so that the next reply must match a fresh request.
                m_Str_Old_Plc_Send_Id = "";
                timer4.Enabled = true;
            }
            catch (Exception ex)
            {
                strLogMsg = "PLC 화면수신이벤트 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        /// <summary>
        /// Handles a collision-avoidance PLC message: the first five characters choose the handler,
        /// and a seven-character flag body drives the collision buttons on the UI thread.
        /// </summary>
        public void PlcCDRecv(TransEventArgs args)//--데이터-송수신 이벤트 receive 
        {
            try
            {
                String PLCID;
                String msgText;
                MethodInvoker mi = null;

                // The message must be at least 12 characters long, otherwise Substring throws and
                // the catch logs it; for example, "YHRCD1000101" gives PLCID "YHRCD" and CDBODY
                // "1000101".
                PLCID = args.TransMsg.Substring(0, 5).Trim();
                // Trim can make CDBODY shorter than seven characters; the delegate then throws on
                // Substring, Invoke passes that exception back here, and the catch logs it.
                String CDBODY = args.TransMsg.Substring(5, 7).Trim();

                msgText = "[" + String.Format("{0:yyyyMMdd HH:mm:ss}", DateTime.Now) + "] [" + args.TransMsg + "]";

                if (args.TransMsg.Substring(0, 5).Equals("YHRCD"))
                {
                    msgText = "Plc CD수신 [" + msgText;
                }
                else if (args.TransMsg.Substring(0, 5).Equals("YPPCD"))
                {
                    msgText = "Plc CD송신 [" + msgText;
                }
                else
                {
                    msgText = "정의되지않은 메세지 수신 [" + msgText;
                }


                // Only "YHRCD" updates the screen; every other id is ignored once msgText has been
                // built.
                switch (PLCID)
                {
                    case "YHRCD":
                        // The flags are read by position: position 0 switches the buttons on,
                        // position 1 together with position 0 forms "10" for active control,
                        // positions 2 to 5 choose the command, and position 6 can override the
                        // result at the end.
                        mi = delegate
                            {
                                // If position 0 is "1", the toggle button offers OFF and both the
                                // state and command buttons are shown; otherwise the toggle offers
                                // ON and both are hidden.
                                if (CDBODY.Substring(0, 1) == "1")
                                {
                                    btnModPLCCD.Text = "충돌방지OFF";
                                    btnPLCCDState.Visible = true;
                                    btnPLCCDCommand.Visible = true;
                                    // With "10", a deceleration flag at position 2 or 3 takes
                                    // priority over a stop flag at position 4 or 5; "1000101" has
                                    // no deceleration flag and sets position 4, so it shows the
                                    // right-hand stop in OrangeRed.
                                    if (CDBODY.Substring(0, 2) == "10")
                                    {
                                        if (CDBODY.Substring(2, 1) == "1" || CDBODY.Substring(3, 1) == "1")
                                        {
                                            btnPLCCDCommand.BackColor = Color.DarkOrange;
                                            // The deceleration text comes from Common.strPlcCD2
                                            // and strPlcCD3, not from CDBODY; if neither is "1",
                                            // the colour changes but the previous text stays.
                                            if (Common.strPlcCD2 == "1")
                                            {
                                                btnPLCCDCommand.Text = "오른쪽 감속";
                                            }
                                            else if (Common.strPlcCD3 == "1")
                                            {
                                                btnPLCCDCommand.Text = "왼쪽 감속";
                                            }
                                        }
                                        else if (CDBODY.Substring(4, 1) == "1" || CDBODY.Substring(5, 1) == "1")
                                        {
                                            btnPLCCDCommand.BackColor = Color.OrangeRed;
                                            if (CDBODY.Substring(4, 1) == "1")
                                            {
                                                btnPLCCDCommand.Text = "오른쪽 정지";
                                            }
                                            else if (CDBODY.Substring(5, 1) == "1")
                                            {
                                                btnPLCCDCommand.Text = "왼쪽 정지";
                                            }
                                        }
                                        else
                                        {
                                            // No deceleration or stop flag is set, so the command
                                            // button shows no control on green.
                                            btnPLCCDCommand.Text = "제어 없음";
                                            btnPLCCDCommand.BackColor = Color.LightGreen;
                                        }
                                    }
                                    else
                                    {
                                        //제어OFF
                                        btnPLCCDCommand.BackColor = Color.LightGray;
                                        btnPLCCDCommand.Text = "제어 없음";
                                    }
                                }
                                else
                                {
                                    btnModPLCCD.Text = "충돌방지ON";
                                    btnPLCCDState.Visible = false;
                                    btnPLCCDCommand.Visible = false;
                                }
                                // This check runs after all of the branches above, so a "0" at
                                // position 6 replaces whatever colour and text they set with the
                                // control-OFF display.
                                if (CDBODY.Substring(6, 1) == "0")
                                {
                                    btnPLCCDCommand.BackColor = Color.LightGray;
                                    btnPLCCDCommand.Text = "충돌방지  제어OFF";
                                }
                            };
                        this.Invoke(mi);
                        break;
                    default:

                        break;
                }
            }
            catch (Exception ex)
            {
                strLogMsg = "PLC CD 화면수신이벤트 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }
        /// <summary>
        /// Applies the initial crane settings from initIn to Common and the status buttons,
        /// checking each field in turn; the first bad field shows a message and returns, and any
        /// Common values set before it stay in place.
        /// </summary>
        public void CraneInfoSet()
        {
            try
            {
                String msgText;

                // The settings must belong to this crane; a mismatch stops the method before
                // anything is changed.
                if (initIn.EQP_CD != strCraneNo)
                {
                    msgText = String.Format("초기정보 수신 -> CRANE 번호 에러 [" + initIn.EQP_CD + "]");
                    msgSet(msgText, "S");
                    return;
                }
                // Only "B" (fault) and "R" (normal) are accepted for the fault status; any other
                // value stops here after the message.
                if (initIn.PROB_STATUS == "B")
                {
                    Common.strFault = "B";
                    msgText = String.Format("초기정보 수신 -> 현재 고장 상태 입니다");
                    msgSet(msgText, "S");
                    btnFAULT_INFO.BackColor = Color.DarkOrange;
                    btnFAULT_INFO.Text = "고장";
                }
                else if (initIn.PROB_STATUS == "R")
                {
                    Common.strFault = "R";
                    btnFAULT_INFO.BackColor = Color.LawnGreen;
                    btnFAULT_INFO.Text = "정상";
                }
                else
                {
                    msgText = String.Format("초기정보 수신 -> 고장 유무정보 에러 [" + initIn.PROB_STATUS + "]");
                    msgSet(msgText, "S");
                    return;
                }

                // Only "2" means offline; every other value, including empty, is treated as online
                // and sets Common.strMode to "1".
                if (initIn.HNDL_MODE == "2")
                {
                    Common.strMode = "2";
                    btnONOFLINE_INFO.BackColor = Color.DarkOrange;
                    btnONOFLINE_INFO.Text = "OFF LINE";
                    lbl_IL_Sca.BackColor = Color.DarkOrange;
                    lbl_IL_Sca.Text = "OFF-LINE";
                }
                else
                {
                    Common.strMode = "1";
                    btnONOFLINE_INFO.BackColor = Color.LawnGreen;
                    btnONOFLINE_INFO.Text = "ON LINE";
                    lbl_IL_Sca.BackColor = Color.LawnGreen;
                    lbl_IL_Sca.Text = "ON-LINE";
                }
                // Travel direction "0" maps to "+" and "1" to "-"; any other code stops setup
                // before the cross-direction and offset values are set.
                if ("0" == initIn.CRN_CVRING_INDEC_TP)
                {
                    Common.strLaserXDir = "+";
                }
                else if ("1" == initIn.CRN_CVRING_INDEC_TP)
                {
                    Common.strLaserXDir = "-";
                }
                else
                {
                    msgText = String.Format("초기정보 수신 -> 주행방향 에러 [" + initIn.CRN_CVRING_INDEC_TP + "]");
                    msgSet(msgText, "S");
                    return;
                }
                // The second cross axis always gets the sign opposite to the first, so "0" gives Y
                // "+" and Y2 "-".
                if ("0" == initIn.CRN_CSW_INDEC_TP)
                {
                    Common.strLaserYDir = "+";
                    Common.strLaserYDir2 = "-";
                }
                else if ("1" == initIn.CRN_CSW_INDEC_TP)
                {
                    Common.strLaserYDir = "-";
                    Common.strLaserYDir2 = "+";
                }
                else
                {
                    msgText = String.Format("초기정보 수신 -> 횡행방향 에러 [" + initIn.CRN_CSW_INDEC_TP + "]");
                    msgSet(msgText, "S");
                    return;
                }

                // Convert.ToInt32 throws on text that is not a number; the catch then logs it, and
                // nothing after this point is applied.
                Common.intLaserXRevision = Convert.ToInt32(initIn.CVRING_REVISE);
                Common.intLaserYRevision1 = Convert.ToInt32(initIn.CSW_REVISE1);
                Common.intLaserYRevision2 = Convert.ToInt32(initIn.CSW_REVISE2);

                // Cab side "R" gives "-" and "L" gives "+", and the crane and the cabin always get
                // the same sign.
                if ("R" == initIn.CRN_OP_DIR)
                {
                    Common.strCraneDir = "-";
                    Common.strCabinDir = "-";
                }
                else if ("L" == initIn.CRN_OP_DIR)
                {
                    Common.strCraneDir = "+";
                    Common.strCabinDir = "+";
                }
                else
                {
                    msgText = String.Format("초기정보 수신 -> 운전석 방향 에러 [" + initIn.CRN_OP_DIR + "]");
                    msgSet(msgText, "S");
                    return;
                }
                Common.intMaxDX = Convert.ToInt32(initIn.MAX_CROSS_CRD);
                Common.intMaxDY = Convert.ToInt32(initIn.MAX_FORWARD_CRD);
                // Both yard limits must be at least 10000; for example, 9500 is rejected with its
                // own message, so the interlock labels and the job state are not set.
                if (Common.intMaxDX < 10000)
                {
                    msgText = String.Format("초기 설정정보 수신->YARD 길이 이상 [" + initIn.MAX_CROSS_CRD + "]");
                    msgSet(msgText, "S");
                    return;
                }
                if (Common.intMaxDY < 10000)
                {
                    msgText = String.Format("초기 설정정보 수신->YARD 폭 이상 [" + initIn.MAX_FORWARD_CRD + "]");
                    msgSet(msgText, "S");
                    return;
                }
                // At most ten interlock entries are read, and the first null code ends the list
                // early.
                for (int no = 0; no <= 9; no++)
                {
                    // Each code must be at least six characters long for the prefix checks below;
                    // a shorter code throws and ends setup through the catch.
                    if (initIn.IL_EQP_CD[no] == null) break;

                    // Both interlock send counters for the entry are reset here, before its status
                    // is shown; EqCrStatDisp sets them again when a lock reply arrives.
                    intILSendIncount[no] = 0;
                    intILSendOutcount[no] = 0;
                    // DAPU02 is the piler (lbl_IL_Pick) and DAPU01 the de-piler (lbl_IL_Car), as
                    // SeekMachineZone, SetIrState and the interlock keys have them.
                    if ("DAPU02" == initIn.IL_EQP_CD[no].Substring(0, 6))
                    {
                        if (initIn.IL_STATUS[no] == "L")
                        {
                            lbl_IL_Pick.Text = "설정";
                            lbl_IL_Pick.BackColor = Color.LawnGreen;
                        }
                        else if (initIn.IL_STATUS[no] == "R")
                        {
                            lbl_IL_Pick.Text = "해제";
                            lbl_IL_Pick.BackColor = Color.DarkOrange;
                        }
                    }
                    if ("DAPU01" == initIn.IL_EQP_CD[no].Substring(0, 6))
                    {
                        if (initIn.IL_STATUS[no] == "L")
                        {
                            lbl_IL_Car.Text = "설정";
                            lbl_IL_Car.BackColor = Color.LawnGreen;
                        }
                        else if (initIn.IL_STATUS[no] == "R")
                        {
                            lbl_IL_Car.Text = "해제";
                            lbl_IL_Car.BackColor = Color.DarkOrange;
                        }
                    }

                }
                // These final steps run only if every check above passed: the job state becomes
                // wait, the event message is shown and the variable list is cleared.
                Common.strJobState = "wait";
                log.EventMsg("1002");
                msgSet(Common.EventMsg1, "S");
                ClearVarList();
                // Records the crane's current travel position as the starting point for the job
                // order.
                intJisiDx = Common.intDX;
            }
            catch (Exception ex)
            {
                strLogMsg = "초기정보설정 표시 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }

        }
        /// <summary>
        /// Shows the current work order from jisi: the operation type chooses pick or put targets,
        /// and then the material rows, vehicle data and tolerance windows are filled in.
        /// </summary>
        public void JisiDisp()//지시정보표시
        {
            try
            {
                // Type "1" is a pick and "2" or "3" a put; the targets are divided by 1000 and
                // formatted with "#0.#0", so 12340 appears as "12.34". Both height labels show the
                // same height value.
                if (jisi.strOP_TP == "1")
                {
                    Common.strJobState = "up";
                    log.EventMsg("1000");
                    msgSet(Common.EventMsg1, "S");
                    lbl_CRANE_LOCATION_TARGET_DX.Text = String.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CVRING_ALW) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DY.Text = String.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CSW_ALW1) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DZ.Text = String.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_HEIT) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DY2.Text = String.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CSW_ALW2) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DZ2.Text = String.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_HEIT) / 1000);
                }
                else if (jisi.strOP_TP == "2" || jisi.strOP_TP == "3")
                {
                    Common.strJobState = "down";
                    log.EventMsg("1001");
                    msgSet(Common.EventMsg1, "S");
                    lbl_CRANE_LOCATION_TARGET_DX.Text = String.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_CVRING_ALW) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DY.Text = String.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_CSW_ALW1) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DZ.Text = String.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_HEIT) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DY2.Text = String.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_CSW_ALW2) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DZ2.Text = String.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_HEIT) / 1000);
                }
                else if (jisi.strOP_TP == "4")
                {
                    // Types "4" and "C" set the state to wait and stop; any other type shows an
                    // event and stops without changing the job state, so no labels or windows are
                    // updated.
                    Common.strJobState = "wait";
                    log.EventMsg("1021");
                    msgSet(Common.EventMsg1, "S");
                    return;
                }
                else if (jisi.strOP_TP == "C")
                {
                    Common.strJobState = "wait";
                    log.EventMsg("1022");
                    msgSet(Common.EventMsg1, "S");
                    return;
                }
                else
                {
                    log.EventMsg("1023");
                    msgSet(Common.EventMsg1, "S");
                    return;
                }

                lbl_NOW_JOB_NAME.Text = jisi.strSCHE_NAME.Trim();
                lbl_NEXT_JOB_NAME.Text = jisi.strNEXT_SCHE_NAME.Trim();
                lbl_NOW_JOB_UP.Text = jisi.strUP_LOAD_LOC;
                lbl_NOW_JOB_DOWN.Text = jisi.strDOWN_LOAD_LOC;
                lbl_NEXT_JOB_UP.Text = jisi.strNEXT_UP_LOAD_LOC;
                lbl_NEXT_JOB_DOWN.Text = jisi.strNEXT_DOWN_LOAD_LOC;
                lbl_NOW_JOB_NUM.Text = jisi.intCR_INDI_T_SHT.ToString();
                lbl_NOW_JOB_THICK.Text = String.Format("{0:###}", jisi.dblCR_INDI_T_THK);
                lbl_NEXT_JOB_NumWeight.Text = jisi.intNEXT_INDI_T_SHT.ToString() + " / " + jisi.intNEXT_INDI_T_WGT.ToString();

                // At most six material rows are shown, five labels per row starting at index 16,
                // so row 0 uses 16 to 20 and row 5 uses 41 to 45; a sheet count above six is cut
                // off at six.
                for (int i = 0; i < jisi.intCR_INDI_T_SHT; i++)
                {
                    if (i == 6) break;
                    lblJisi[16 + 5 * i].Text = jisi.strMATL_NO[i];
                    lblJisi[17 + 5 * i].Text = String.Format("{0:#,###.##0}", jisi.dblMAT_THK[i]);
                    lblJisi[18 + 5 * i].Text = String.Format("{0:#,###.0}", jisi.dblMAT_WTH[i]);
                    // The "##" format shows nothing at all for 0, so a length or weight of 0
                    // leaves its label blank.
                    lblJisi[19 + 5 * i].Text = String.Format("{0:##}", jisi.intMAT_LEN[i]);
                    lblJisi[20 + 5 * i].Text = String.Format("{0:##}", jisi.intMAT_WGT[i]);
                }

                int div;
                double divThick = 0;
                div = jisi.intCR_INDI_T_SHT;
                for (int i = 0; i <= div; i++)
                {
                    if (jisi.strMATL_NO[i].Substring(0) == " ") break;
                    divThick += jisi.dblMAT_THK[i];
                }
                divThick -= jisi.dblMAT_THK[div - 1] / 2;
                lbl_NOW_JOB_THK.Text = jisi.intCR_INDI_T_WGT.ToString();
                if (jisi.strCAR_WK_CLS == "L")
                {
                    lbl_CARJOB_INFO_GBN.Text = "구내운송차량";
                }
                else if (jisi.strCAR_WK_CLS == "G")
                {
                    lbl_CARJOB_INFO_GBN.Text = "제품출하차량";
                }
                else
                {
                    lbl_CARJOB_INFO_GBN.Text = "";
                }
                if (jisi.strCAR_WK_CLS == "L")
                {
                    lbl_CARJOB_INFO_NUM.Text = jisi.strTRN_EQP_CD;
                }
                else
                {
                    lbl_CARJOB_INFO_NUM.Text = jisi.strCAR_NO;
                }
                lbl_CARJOB_JISI_DATA.Text = jisi.intCAR_ORD_SHT.ToString();
                lbl_CARJOB_INFO_TERM.Text = jisi.intCAR_REM_SHT.ToString();
                // Each window is the target plus the MAX allowance and the target minus the MIN
                // allowance; a travel target of 50000 with MAX 300 and MIN 200 gives 50300 and
                // 49800.
                intPickTolDxPlus = jisi.intUP_CVRING_ALW + jisi.intUP_CVRING_ALW_MAX;
                intPickTolDxMinus = jisi.intUP_CVRING_ALW - jisi.intUP_CVRING_ALW_MIN;
                intPickTolDyPlus = jisi.intUP_CSW_ALW1 + jisi.intUP_CSW_ALW_MAX;
                intPickTolDyMinus = jisi.intUP_CSW_ALW1 - jisi.intUP_CSW_ALW_MIN;
                intPickTolDyPlus2 = jisi.intUP_CSW_ALW2 + jisi.intUP_CSW_ALW_MAX;
                intPickTolDyMinus2 = jisi.intUP_CSW_ALW2 - jisi.intUP_CSW_ALW_MIN;
                intPickTolDzPlus = jisi.intUP_HEIT + jisi.intUP_HEIT_ALW_MAX;
                intPickTolDzMinus = jisi.intUP_HEIT - jisi.intUP_HEIT_ALW_MIN;
                intPutTolDxPlus = jisi.intDOWN_CVRING_ALW + jisi.intDOWN_CVRING_ALW_MAX;
                intPutTolDxMinus = jisi.intDOWN_CVRING_ALW - jisi.intDOWN_CVRING_ALW_MIN;
                intPutTolDyPlus = jisi.intDOWN_CSW_ALW1 + jisi.intDOWN_CSW_ALW_MAX;
                intPutTolDyMinus = jisi.intDOWN_CSW_ALW1 - jisi.intDOWN_CSW_ALW_MIN;
                intPutTolDyPlus2 = jisi.intDOWN_CSW_ALW2 + jisi.intDOWN_CSW_ALW_MAX;
                intPutTolDyMinus2 = jisi.intDOWN_CSW_ALW2 - jisi.intDOWN_CSW_ALW_MIN;
                intPutTolDzPlus = jisi.intDOWN_HEIT + jisi.intDOWN_HEIT_ALW_MAX;
                intPutTolDzMinus = jisi.intDOWN_HEIT - jisi.intDOWN_HEIT_ALW_MIN;
                // Only "T" marks a filing job in light blue; any other value shows a normal job on
                // white.
                if (jisi.strTR_STOP_LOC == "T")
                {
                    lbl_TR_STOP_LOC.Text = "파일링 작업";
                    lbl_TR_STOP_LOC.BackColor = System.Drawing.Color.LightBlue;
                }
                else
                {
                    lbl_TR_STOP_LOC.Text = "일반작업";
                    lbl_TR_STOP_LOC.BackColor = System.Drawing.Color.White;
                }
                lbl_TOP_MATL_NO.Text = jisi.strTOP_MATL_NO;
                // Records the crane's position at the moment the order is shown, and both
                // timestamps are set to the same 14-digit time.
                intJisiDx = Common.intDX;
                intJisiDy = Common.intDY;
                intJisiDy2 = Common.intDY2;
                OHC_CR_INDI_DT = String.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
                OHC_UP_LOC_MOVE_ST_DT = String.Format("{0:yyyyMMddHHmmss}", DateTime.Now);

                // System "U" plays voice prompt 5; every other system value plays prompt 1.
                if (jisi.strSystem == "U")
                {
                    vs.VoiceOutPut(5);
                }
                else
                {
                    vs.VoiceOutPut(1);
                }

                if (Common.intGrabNum != 2)//PLT크레인 일때는 에러 없도록
                {

                }
                else 
                {
                    // With two grabs, both laser labels go back to white first, so that only the
                    // grabs named by GRAB_USE_CLS ("1", "2" or "B" for both) are shown in yellow.
                    lbl_Lazer_Dy.ForeColor = System.Drawing.Color.White;
                    lbl_Lazer_Dy2.ForeColor = System.Drawing.Color.White;

                    switch (jisi.strGRAB_USE_CLS)
                    {
                        case "1":
                            lbl_Lazer_Dy.ForeColor = System.Drawing.Color.Yellow;
                            break;
                        case "2":
                            lbl_Lazer_Dy2.ForeColor = System.Drawing.Color.Yellow;
                            break;
                        case "B":
                            lbl_Lazer_Dy.ForeColor = System.Drawing.Color.Yellow;
                            lbl_Lazer_Dy2.ForeColor = System.Drawing.Color.Yellow;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                strLogMsg = "작업지시 표시 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        /// <summary>
        /// Refreshes the tong labels from SbPlc and records the mode in Common.strTongMode; PlcRecv
        /// calls it on the UI thread, and because it has no catch, its exceptions reach PlcRecv's
        /// catch.
        /// </summary>
        public void Set_TongStates()
        {
            if (Common.bSbPlcStat == false)
            {
                lblTongMode.Text = "";
                lblTongMode_State.Text = "SLAB TONG 통신이상";
                return;     // 통신이상 표시를 아래 상태 표시가 덮지 않게 한다
            }
            // sb_targetHit and sb_hit must be numeric text, or Convert.ToInt32 throws; when the
            // two strings are equal, the current value is shown in orange.
            lbl_Soft_LOCATION_TARGET.Text = String.Format("{0:#0}", Convert.ToInt32(SbPlc.sb_targetHit));
            lbl_Soft_LOCATION_NOW.Text = String.Format("{0:#0}", Convert.ToInt32(SbPlc.sb_hit));
            if (SbPlc.sb_targetHit == SbPlc.sb_hit)
            {
                lbl_Soft_LOCATION_NOW.BackColor = System.Drawing.Color.DarkOrange;
            }
            else
            {
                lbl_Soft_LOCATION_NOW.BackColor = System.Drawing.Color.White;
            }
            // "0002", "0000" and "0001" map to modes S, M and A; any other code shows a mode error
            // and leaves Common.strTongMode at its previous value.
            switch (SbPlc.op_mode)
            {
                case "0002":
                    lblTongMode.Text = "차상국모드";
                    lblTongMode.BackColor = System.Drawing.Color.LightGreen;
                    Common.strTongMode = "S";
                    break;
                case "0000":
                    lblTongMode.Text = "MANUAL모드";
                    lblTongMode.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                    Common.strTongMode = "M";
                    break;
                case "0001":
                    lblTongMode.Text = "AUTO모드";
                    lblTongMode.BackColor = System.Drawing.Color.LightSkyBlue;
                    Common.strTongMode = "A";
                    break;
                default:
                    lblTongMode.Text = "모드이상";
                    break;
            }
            // The status fields are read at their fourth character, so each one must be at least
            // four characters long; a "0" there means the spotting block is being driven.
            if (SbPlc.sb_state.Substring(3, 1) == "0")
            {
                lblTongMode_State.Text = "스포팅블럭 구동중";
            }
            else if (SbPlc.sb_state.Substring(3, 1) == "1")
            {
                lblTongMode_State.Text = "";
            }
            else
            {
                lblTongMode_State.Text = "스포팅블럭 제어구분 이상";
            }
            // The up/down flag is read only while the block is being driven; otherwise both sheave
            // labels show fixed and stopped.
            if (SbPlc.sb_state.Substring(3, 1) == "0")
            {
                if (SbPlc.sb_updown.Substring(3, 1) == "0")
                {
                    lblSheave1.Text = "S/B DOWN";
                    lblSheave1.BackColor = System.Drawing.Color.LightSkyBlue;
                }
                else
                {
                    lblSheave1.Text = "S/B UP";
                    lblSheave1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                }
                lblSheave2.Text = "S/B 구동";
                lblSheave2.BackColor = System.Drawing.Color.LightSkyBlue;
            }
            else
            {
                lblSheave1.Text = "S/B 고정";
                lblSheave1.BackColor = System.Drawing.Color.LightGreen;
                lblSheave2.Text = "S/B 정지";
                lblSheave2.BackColor = System.Drawing.Color.LightGreen;
            }
            Common.strTongKey = SbPlc.tong_key.Substring(3, 1);  // WorkBeep 자동 권상/권하용 (0 풀림, 1 잠김)
            if (SbPlc.tong_key.Substring(3, 1) == "0")
            {
                lblTongKey.Text = "통키풀림";
                lblTongKey.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                lblTongKey.Text = "통키잠김";
                lblTongKey.BackColor = System.Drawing.Color.LightSalmon;
            }
            // Only "1" means the motor is normal; every other value shows a motor fault.
            if (SbPlc.motor_state.Substring(3, 1) == "1")
            {
                lblMotor.Text = "모터정상";
                lblMotor.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                lblMotor.Text = "모터고장";
                lblMotor.BackColor = System.Drawing.Color.LightSalmon;
            }
        }


        /// <summary>
        /// Applies an interlock set or release reply to the piler or de-piler label, to
        /// initIn.IL_STATUS and to the interlock send counters for that machine.
        /// </summary>
        public void EqCrStatDisp()
        {
            try
            {
                String msgText = "";
                int machinezone = -1;

                // The code must appear in the interlock list from the initial settings; -1 means
                // it does not, and the method stops after a message.
                machinezone = SeekMachineZone(stat.strIL_EQP_CD);
                if (machinezone == -1)
                {
                    msgText = String.Format("초기정보에 인터락설비 번호가 없습니다 [" + stat.strIL_EQP_CD + "]");
                    msgSet(msgText, "S");
                    return;
                }
                // SeekMachineZone has set mach_gbn: the de-piler (1) has the car label, the piler
                // the pick label.
                Label lblIL = (mach_gbn == DEPILER) ? lbl_IL_Car : lbl_IL_Pick;
                // Only status "Y" changes the label and plays a voice prompt (8 for set, 9 for
                // release); status "N" only sets the message text.
                if (stat.strLOCK_CODE == "L")//파일러 크레인 통제 설정
                {
                    if (stat.strIL_STATUS == "Y")
                    {
                        msgText = String.Format("[" + stat.strIL_EQP_CD + "] 파일러 크레인 인터락 설정되었습니다");
                        lblIL.Text = "설정";
                        lblIL.BackColor = Color.LawnGreen;
                        vs.VoiceOutPut(8);
                    }
                    if (stat.strIL_STATUS == "N")
                    {
                        msgText = String.Format("[" + stat.strIL_EQP_CD + "] 파일러 크레인 인터락 설정 불가 상태입니다");
                    }
                }
                else if (stat.strLOCK_CODE == "R")//파일러 크레인 통제 해제
                {
                    if (stat.strIL_STATUS == "Y")
                    {
                        msgText = String.Format("[" + stat.strIL_EQP_CD + "] 파일러 크레인 인터락 해제되었습니다");
                        lblIL.Text = "해제";
                        lblIL.BackColor = Color.DarkOrange;
                        vs.VoiceOutPut(9);
                    }
                    if (stat.strIL_STATUS == "N")
                    {
                        msgText = String.Format("[" + stat.strIL_EQP_CD + "] 파일러 크레인 인터락 해제 불가 상태입니다");
                    }
                }
                else
                {
                    msgText = String.Format("설비 인터락 설정/해제 구분 오류입니다 [" + stat.strLOCK_CODE + "]");
                    msgSet(msgText, "S");
                    return;
                }
                // The stored status and the counters are updated for every "L" or "R" reply,
                // whether its status is "Y" or "N".
                initIn.IL_STATUS[machinezone] = stat.strLOCK_CODE;
                // Setting one counter to 4 and the other to 0 marks the direction of the change;
                // CraneInfoSet sets both back to 0.
                if (stat.strLOCK_CODE == "L")
                {
                    intILSendIncount[machinezone] = 4;
                    intILSendOutcount[machinezone] = 0;
                }
                else
                {
                    intILSendIncount[machinezone] = 0;
                    intILSendOutcount[machinezone] = 4;
                }
                msgSet(msgText, "S");
            }
            catch (Exception ex)
            {
                strLogMsg = "파일러 설비상태 표시 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }
        public void ImpactCrane()
        {
            return;
        }

        /// <summary>
        /// Sets the system clock from date text (yyyyMMdd) and time text (HHmmss); a value that is
        /// too short or not a number throws, and this method does not catch it.
        /// </summary>
        public void TimeSet(String strDate, String strTime)
        {
            SystemTime systemTime = new SystemTime();
            int intYear = Convert.ToInt32(strDate.Substring(0, 4));
            int intMonth = Convert.ToInt32(strDate.Substring(4, 2));
            int intDate = Convert.ToInt32(strDate.Substring(6, 2));
            int intHour = Convert.ToInt32(strTime.Substring(0, 2));
            int intMinute = Convert.ToInt32(strTime.Substring(2, 2));
            int intSecond = Convert.ToInt32(strTime.Substring(4, 2));

            DateTime dt = new DateTime(intYear, intMonth, intDate, intHour, intMinute, intSecond);
            // The parsed time is moved back nine hours before it is passed on; DateTime handles
            // the rollover, so 083000 becomes 23:30 of the previous day, with month and year
            // adjusted as needed.
            dt = dt.AddHours(-9);

            systemTime.year = Convert.ToUInt16(dt.Year);
            systemTime.month = Convert.ToUInt16(dt.Month);
            systemTime.day = Convert.ToUInt16(dt.Day);
            systemTime.hour = Convert.ToUInt16(dt.Hour);
            systemTime.minute = Convert.ToUInt16(dt.Minute);
            systemTime.second = Convert.ToUInt16(dt.Second);
            TimeSet tm = new TimeSet();
            tm.SetTime(systemTime);
        }

        /// <summary>
        /// Blanks every job label and clears jisi, all in one delegate run on the UI thread, so the
        /// screen and the data are cleared together.
        /// </summary>
        public void DataClear()
        {
            MethodInvoker md = delegate
            {
                foreach (Label label in lblJisi)
                {
                    // Null entries in lblJisi are skipped, so the array may contain empty slots.
                    if (label == null) continue;
                    label.Text = "";
                    label.BackColor = System.Drawing.Color.White;
                }
                jisi.TcClear();

            };
            this.Invoke(md);
        }

        /// <summary>
        /// The key value comes from the button's Tag; a blank or whitespace Tag does nothing.
        /// </summary>
        private void Key_Click(object sender, EventArgs e)
        {
            string value = ((Button)sender).Tag.ToString();

            if (!value.Trim().Equals(""))
            {
                KeyEdit(value, false);
            }
        }

        /// <summary>
        /// Sends a stop command whose code is the first six characters of the button text; text
        /// shorter than six characters throws, and this handler has no catch.
        /// </summary>
        private void btnNO1_BGY_STOP_Click(object sender, EventArgs e)
        {
            string Str_Cmd = btnNO1_BGY_STOP.Text.Substring(0, 6);

            // tcstop is cleared before TcStopTcEdit fills it, so no field from an earlier stop
            // command is sent.
            tcstop.TcClear();
            TcStopTcEdit(Str_Cmd);

            // The message is built by tcstop.TcEdit and sent with TcpSend, and event 1012 is then
            // shown on the "L" message line.
            TcpSend(tcstop.TcEdit());
            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        /// <summary>
        /// Same stop sequence as the first button, using the code from this button's text.
        /// </summary>
        private void btnNO2_BGY_STOP_Click(object sender, EventArgs e)
        {
            string Str_Cmd = btnNO2_BGY_STOP.Text.Substring(0, 6);

            tcstop.TcClear();
            TcStopTcEdit(Str_Cmd);

            TcpSend(tcstop.TcEdit());
            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        /// <summary>
        /// Same stop sequence as the first button, using the code from this button's text.
        /// </summary>
        private void btnNO3_BGY_STOP_Click(object sender, EventArgs e)
        {
            string Str_Cmd = btnNO3_BGY_STOP.Text.Substring(0, 6);

            tcstop.TcClear();
            TcStopTcEdit(Str_Cmd);

            TcpSend(tcstop.TcEdit());
            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        /// <summary>
        /// Same stop sequence as the first button, using the code from this button's text.
        /// </summary>
        private void btnNO4_BGY_STOP_Click(object sender, EventArgs e)
        {
            string Str_Cmd = btnNO4_BGY_STOP.Text.Substring(0, 6);

            tcstop.TcClear();
            TcStopTcEdit(Str_Cmd);

            TcpSend(tcstop.TcEdit());
            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        /// <summary>
        /// Same stop sequence as the first button, using the code from this button's text.
        /// </summary>
        private void btnNO5_BGY_STOP_Click(object sender, EventArgs e)
        {
            string Str_Cmd = btnNO5_BGY_STOP.Text.Substring(0, 6);

            tcstop.TcClear();
            TcStopTcEdit(Str_Cmd);

            TcpSend(tcstop.TcEdit());
            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }
    }
}
