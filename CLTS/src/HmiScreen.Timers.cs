/*
 * Drives a crane cab screen from timer ticks, using positions, tong key state and load readings
 * held in the shared Common fields. timer1_Tick is the main loop: it ages the DX, DY and DZ link
 * counters, polls the height sensors, then calls WorkBeep to drive the pick and put display and
 * the automatic tong key changes, and sends the crane position every second tick. timer2_Tick
 * refreshes the clock and status panels, and timer3_Tick reopens any socket whose status flag is
 * false. CheckImpactZone and CheckIrYardZone compare the position against the interlock zones
 * loaded by Req_Init_Info and set the PLC output flags or send lock and unlock requests.
 * Req_Init_Info must succeed first, because it fills the ports, zone tables and calibration values
 * the other methods read, and it sets bCraneInitFlag last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Data.OracleClient;

namespace CLTS
{
    public partial class HmiScreen : System.Windows.Forms.Form
    {
        //에러수 확인 신호
        public void WorkBeep()
        {
            // The counter rises on every call. The check below clears it only after more than four
            // calls, with the load cell enabled, tong mode "A", key "0" and an up or down job in
            // progress.
            intLoadErrorCnt++;

            if (intLoadErrorCnt > 4 && Common.dblLoadCell > 5000 && Common.bLoadCellUsed && Common.strTongMode.Equals("A") && Common.strTongKey.Equals("0"))
            {
                if (Common.strJobState == "up" || Common.strJobState == "down")
                {
                    // The accepted band is the ordered weight minus dblLoadTolMinus up to plus
                    // dblLoadTolPlus. For example, a weight of 20000 with tolerances 1000 and 1500
                    // accepts readings from 19000 to 21500; anything outside that band clears the
                    // counter.
                    if (Common.dblLoadCell < (jisi.intCR_INDI_T_WGT - Common.dblLoadTolMinus) || Common.dblLoadCell > (jisi.intCR_INDI_T_WGT + Common.dblLoadTolPlus))
                    {
                        intLoadErrorCnt = 0;
                    }
                }
            }

         


            // Each job state picks its own display. "up" and "down" blink the target while the
            // crane is inside the pick or put tolerance box and show it steady outside it. "R?"
            // shows the ready display, and any other state shows the wait display.
            if (Common.strJobState == "up")
            {
                //로드인 위치 설정 확인
                if (jisi.strUP_LOAD_LOC.Equals("0000000000"))
                {
                    // A location of all zeros counts as not set, so only the wait display is
                    // shown. This return also skips the strPreTongKey update at the end.
                    targetCr.WaitDisp();
                    return;
                }

                // The tolerance box is inclusive on both axes. The automatic lift and the blinking
                // happen only while DX and DY are both inside it.
                if (Common.intDX <= intPickTolDxPlus && Common.intDX >= intPickTolDxMinus && Common.intDY <= intPickTolDyPlus && Common.intDY >= intPickTolDyMinus)
                {
                    //자동권상 처리
                    if (Common.bDzOnOff && Common.bDzStat && Common.strTongMode.Equals("A") && !Common.bPickPutUsed)
                    {
                        //ON 후 위치점 인입: 통키가 풀리는 높이가 자동권상의 기준 높이
                        if (strPreTongKey.Equals("1") && Common.strTongKey.Equals("0"))
                        {
                            // The height at the moment the key goes from 1 to 0 becomes the
                            // reference for the lift test below. A new edge overwrites any earlier
                            // reference, including the 99999 sentinel.
                            intTongOnOffDz = Common.intDZ;
                            strLogMsg = "자동권상 통ON->OFF 높이[" + intTongOnOffDz + "]";
                            log.LogWrite(TASK, strLogMsg);
                        }

                        //로드셀 계측값이 지정 범위를 벗어나면 자동 권상 종료
                        if (Common.bLoadCellUsed && (Common.intDZ - intTongOnOffDz) > intTongPickDz)
                        {
                            // Once the hook has risen more than intTongPickDz above the reference,
                            // a load outside the tolerance band sets the 99999 sentinel. That
                            // stops the automatic lift until the next 1 to 0 key edge.
                            if (Common.dblLoadCell < (jisi.intCR_INDI_T_WGT - Common.dblLoadTolMinus) || Common.dblLoadCell > (jisi.intCR_INDI_T_WGT + Common.dblLoadTolPlus))
                            {
                                intTongOnOffDz = 99999;
                            }
                        }

                        //ON후 위치점까지 상승시 자동권상
                        if (Common.strTongKey.Equals("0") && intTongOnOffDz != 99999 && (Common.intDZ - intTongOnOffDz) > intTongPickDz)
                        {
                            // This fires on each call while the key stays "0" and the rise exceeds
                            // intTongPickDz. For example, a reference of 3000 with intTongPickDz
                            // 500 fires once DZ reaches 3501.
                            strLogMsg = "자동권상 처리 높이[" + Common.intDZ+ "]";
                            log.LogWrite(TASK, strLogMsg);

                            KeyEdit("0", true);
                        }
                    }

                    // The flag flips on every call, so the pick marker alternates between its true
                    // and false display argument from one call to the next.
                    if (bPickBlink == false)
                    {
                        targetCr.PickDisp(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW1, true, jisi.intCR_INDI_T_SHT);
                        bPickBlink = true;
                    }
                    else
                    {
                        targetCr.PickDisp(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW1, false, jisi.intCR_INDI_T_SHT);
                        bPickBlink = false;
                    }

                    // The second grab gets its own blink flag, so its marker toggles independently
                    // of the first. It is drawn only when intGrabNum is exactly 2.
                    if (Common.intGrabNum == 2)
                    {
                        if (bPickBlink2 == false)
                        {
                            targetCr.PickDisp2(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW2, true, jisi.intCR_INDI_T_SHT);
                            bPickBlink2 = true;
                        }
                        else
                        {
                            targetCr.PickDisp2(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW2, false, jisi.intCR_INDI_T_SHT);
                            bPickBlink2 = false;
                        }
                    }
                }
                else
                {
                    // Outside the tolerance box the markers are drawn steadily with true, and the
                    // blink flags keep whatever value they last had.
                    targetCr.PickDisp(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW1, true, jisi.intCR_INDI_T_SHT);
                    if (Common.intGrabNum == 2)
                    {
                        targetCr.PickDisp2(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW2, true, jisi.intCR_INDI_T_SHT);
                    }
                }
            }
            else if (Common.strJobState == "down")
            {
                // This mirrors the "up" branch: an all-zero drop location shows the wait display
                // and returns before the key history is updated.
                if (jisi.strDOWN_LOAD_LOC.Equals("0000000000"))
                {
                    targetCr.WaitDisp();
                    return;
                }

                // The put tolerance box uses its own four limits, but it is checked inclusively
                // just like the pick box.
                if (Common.intDX <= intPutTolDxPlus && Common.intDX >= intPutTolDxMinus && Common.intDY <= intPutTolDyPlus && Common.intDY >= intPutTolDyMinus)
                {
                    //자동권하 처리
                    if (Common.bDzOnOff && Common.bDzStat && Common.strTongMode.Equals("A") && !Common.bPickPutUsed)
                    {
                        //OFF 후 위치점 인입, OFF신호확인을 위해 지연
                        if (strPreTongKey.Equals("0") && Common.strTongKey.Equals("1"))
                        {
                            // The navigator is redrawn at the 0 to 1 key edge, before the
                            // reference height is taken.
                            NavigatorDisp();
                            // The height at the key change becomes the reference for the automatic
                            // lowering test below (the "up" branch takes its own at the opposite
                            // key change). It also clears the 99999 sentinel.
                            intTongOnOffDz = Common.intDZ;
                            strLogMsg = "자동권하 통OFF->ON 높이[" + intTongOnOffDz + "]";
                            log.LogWrite(TASK, strLogMsg);
                           
                        }
                        //ON 후 위치점까지 하강시 자동권하
                        if (Common.strTongKey.Equals("1") && intTongOnOffDz != 99999 && (Common.intDZ - intTongOnOffDz) > intTongPutDz)
                        {
                            // This fires when DZ exceeds the reference by more than intTongPutDz
                            // while the key stays "1". The sentinel is not set anywhere in this
                            // branch, so only a fresh edge enables it.
                            strLogMsg = "자동권하 처리 높이[" + Common.intDZ + "]";
                            log.LogWrite(TASK, strLogMsg);

                            KeyEdit("1", true);
                        }
                    }

                    // The put marker blinks the same way as the pick marker, but PutDisp takes no
                    // sheet count argument.
                    if (bPutBlink == false)
                    {
                        targetCr.PutDisp(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW1,  true);
                        bPutBlink = true;
                    }
                    else
                    {
                        targetCr.PutDisp(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW1,  false);
                        bPutBlink = false;
                    }

                    if (Common.intGrabNum == 2)
                    {
                        if (bPutBlink2 == false)
                        {
                            targetCr.PutDisp2(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW2,  true);
                            bPutBlink2 = true;
                        }
                        else
                        {
                            targetCr.PutDisp2(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW2,  false);
                            bPutBlink2 = false;
                        }
                    }
                }
                else
                {
                    targetCr.PutDisp(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW1, true);
                    if (Common.intGrabNum == 2)
                    {
                        targetCr.PutDisp2(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW2, true);
                    }
                }
            }
            else if (Common.strJobState == "R?")
            {
                // The second grab uses ReadyDisp again, with the second cross-travel value, rather
                // than a separate method.
                targetCr.ReadyDisp(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW1, true);
                if (Common.intGrabNum == 2)
                {
                    targetCr.ReadyDisp(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW2, true);
                }
            }
            else
            {
                targetCr.WaitDisp();
            }

            // This records the current key for edge detection on the next call. It is reached on
            // every path except the two early returns for an unset location.
            strPreTongKey = Common.strTongKey;
        }

        //여러 IL 체크 메소드 하나로 합침
        public void CheckImpactZone()
        {
            // The job's target location decides which check runs. Only a location whose third and
            // fourth characters are "PU" gets the status test after the zone scan.
            string strCheckPos;

            string strPUPos = "";

            if (Common.strJobState == "up")
            {
                strCheckPos = jisi.strUP_LOAD_LOC;
            }
            else if (Common.strJobState == "down")
            {
                strCheckPos = jisi.strDOWN_LOAD_LOC;
            }
            else
            {
                //필드초기화를 위해.
                strCheckPos = "        ";
            }

            //PU 체크
            if ("PU" == strCheckPos.Substring(2, 2))
            {
                m_nIR_gbn = 4;
                strPUPos = strCheckPos;
            }

            // The result is replaced by the loop index whenever a zone matches. So the lookup
            // value matters only if no zone matches, and in that case it is never used.
            int nMachineCheckNum = SeekMachineZone(strPUPos); //PU  

            int nZoneCheck = ZONE_OUT; 
            if (nZoneCheck != ZONE_IN)
            {
                    // Only entries whose equipment code has "PU" at positions 2 and 3 are tested.
                    // Each entry's coordinate strings go through Convert.ToInt32, so a non-numeric
                    // value throws FormatException.
                    for (int i = 0; i < m_nYardZoneCount; i++)
                    {
                        //PU 체크
                        if (initIn.IL_EQP_CD[i].Substring(2, 2) == "PU")
                        {
                            //정지구간 체크
                            if (Common.intDX >= System.Convert.ToInt32(initIn.CROSS_CRD_START[i])
                                && Common.intDX <= System.Convert.ToInt32(initIn.CROSS_CRD_END[i])
                                && Common.intDY >= System.Convert.ToInt32(initIn.FORWARD_CRD_START[i])
                                && Common.intDY <= System.Convert.ToInt32(initIn.FORWARD_CRD_END[i]))
                            {
                                Common.strPlcCD1 = "0";
                                Common.strPlcCD2 = "0";
                                Common.strPlcCD3 = "0";
                                Common.strPlcCD4 = "0";
                                Common.strPlcCD5 = "0";

                                // In the stop zone, side "R" raises CD5 and every other side
                                // raises CD4. All other flags stay zero.
                                if (initIn.IL_SIDE[i] == "R")
                                {
                                    Common.strPlcCD4 = "0";
                                    Common.strPlcCD5 = "1";
                                }
                                else
                                {
                                    Common.strPlcCD4 = "1";
                                    Common.strPlcCD5 = "0";
                                }

                                
                                nZoneCheck = ZONE_IN;
                                nMachineCheckNum = i;


                                //DMPU0101 작업에 점유되는 작업구간이 두곳으로 1-1 우선으로 할시 1-1 IL 경보 먼저 발생
                                if (initIn.IL_EQP_CD[i].Substring(2, 4) == "PUP5")
                                {
                                    Common.strPlcCD4 = "0";
                                    Common.strPlcCD5 = "1";
                                    nMachineCheckNum = 1;
                                }


                                Common.strPlcCDPlace = "정지구간";

                                Common.strPlcCDLog = initIn.IL_EQP_CD[i] + " 정지구간 " +
                                    initIn.CROSS_CRD_START[i] + "~" +
                                    initIn.CROSS_CRD_END[i] + " 진입 (위치:" +
                                    Common.intDX + "," + Common.intDY + ")";

                                // The scan stops at the first stop or slow zone that matches, so
                                // earlier table entries take priority.
                                break;
                            }
                            //감속구간 체크
                            else if (Common.intDX > System.Convert.ToInt32(initIn.CROSS_CRD_START[i]) - System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[i])
                                && Common.intDX < System.Convert.ToInt32(initIn.CROSS_CRD_START[i])
                                && Common.intDY > System.Convert.ToInt32(initIn.FORWARD_CRD_START[i]) - System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[i])
                                && Common.intDY < System.Convert.ToInt32(initIn.FORWARD_CRD_END[i]) + System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[i])
                                && initIn.IL_SIDE[i] == "R")
                            {
                                Common.strPlcCD1 = "0";
                                Common.strPlcCD2 = "0";
                                Common.strPlcCD3 = "1";
                                Common.strPlcCD4 = "0";
                                Common.strPlcCD5 = "0";
                                nZoneCheck = ZONE_IN;
                                nMachineCheckNum = i;

                                Common.strPlcCDPlace = "감속구간";

                                Common.strPlcCDLog = initIn.IL_EQP_CD[i] + " L감속구간 " +
                                    (System.Convert.ToInt32(initIn.CROSS_CRD_START[i]) - System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[i])) + "~" +
                                    initIn.CROSS_CRD_START[i] + " 진입 (위치:" +
                                    Common.intDX + "," + Common.intDY + ")";
                                break;
                            }
                            else if (Common.intDX < System.Convert.ToInt32(initIn.CROSS_CRD_END[i]) + System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[i])
                                && Common.intDX > System.Convert.ToInt32(initIn.CROSS_CRD_END[i])
                                && Common.intDY > System.Convert.ToInt32(initIn.FORWARD_CRD_START[i]) - System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[i])
                                && Common.intDY < System.Convert.ToInt32(initIn.FORWARD_CRD_END[i]) + System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[i])
                                && initIn.IL_SIDE[i] == "L")
                            {
                                Common.strPlcCD1 = "0";
                                Common.strPlcCD2 = "1";
                                Common.strPlcCD3 = "0";
                                Common.strPlcCD4 = "0";
                                Common.strPlcCD5 = "0";
                                nZoneCheck = ZONE_IN;
                                nMachineCheckNum = i;

                                Common.strPlcCDPlace = "감속구간";

                                Common.strPlcCDLog = initIn.IL_EQP_CD[i] + " R감속구간 " +
                                    initIn.CROSS_CRD_END[i] + "~" +
                                    (System.Convert.ToInt32(initIn.CROSS_CRD_END[i]) + System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[i])) + " 진입 (위치:" +
                                    Common.intDX + "," + Common.intDY + ")";
                                break;
                            }
                            else
                            {
                                // A miss does not break the loop, so later PU entries are still
                                // tested. The flags from the last entry's miss stand unless a
                                // later entry matches.
                                Common.strPlcCD1 = "1";
                                Common.strPlcCD2 = "0";
                                Common.strPlcCD3 = "0";
                                Common.strPlcCD4 = "0";
                                Common.strPlcCD5 = "0";

                                Common.strPlcCDPlace = "정상구간";

                                Common.strPlcCDLog = "정상구간 진입 (위치:" +
                                    Common.intDX + "," + Common.intDY + ")";
                            }
                        }

                        
                    }

                
            }

            // Inside a zone, CD1 is cleared. For a PU target whose zone status is "L", every flag
            // is cleared and no alarm sounds.
            if (nZoneCheck == ZONE_IN)
            {
                if(strCheckPos.Substring(2, 2) == "PU")
                {
                    if (initIn.IL_STATUS[nMachineCheckNum] != "L" )
                    {
                        Common.strPlcCD1 = "0";
                        // The voice plays only when the counter is zero, and the counter resets
                        // after passing 4. With a count of 0 it plays, then the counter runs 1 to
                        // 5 and wraps to 0, so the alarm repeats on every fifth call while the
                        // crane stays inside.
                        if (intAlarmCount == 0)
                        {
                            vs.VoiceOutPut(12);
                        }
                        intAlarmCount++;

                        if (intAlarmCount > 4)
                        {
                            intAlarmCount = 0;
                            return;
                        }
                    }

                    else
                    {
                        Common.strPlcCD1 = "0";
                        Common.strPlcCD2 = "0";
                        Common.strPlcCD3 = "0";
                        Common.strPlcCD4 = "0";
                        Common.strPlcCD5 = "0";
                        return;

                    }
                }
                else
                {
                    Common.strPlcCD1 = "0";

                    if (intAlarmCount == 0)
                    {
                        vs.VoiceOutPut(12);
                    }
                    intAlarmCount++;

                    if (intAlarmCount > 4)
                    {
                        intAlarmCount = 0;
                        return;
                    }
                }
            }
            else
            {
                // Outside every zone only CD1 is raised, and the alarm counter is cleared so the
                // next entry plays the voice at once.
                Common.strPlcCD1 = "1";
                Common.strPlcCD2 = "0";
                Common.strPlcCD3 = "0";
                Common.strPlcCD4 = "0";
                Common.strPlcCD5 = "0";

                intAlarmCount = 0;
            }
         }

        

        //여러 IL 체크 메소드 하나로 합침
        private void CheckIrYardZone()
        {
            // This handles only the "DAPU01", "DAPU02" and "DART02" targets. It sets m_nIR_gbn to
            // 1, 0 or -1 to tell OnOffTcEdit which case applies.
            string strCheckPos;
            string strCheckStep;
            int nMachineCheckNum;
            int nZoneCheck;
            int nCallState = 0;

            if (Common.strJobState == "up")
            {
                strCheckPos = jisi.strUP_LOAD_LOC;
                
            }
            else if (Common.strJobState == "down")
            {
                strCheckPos = jisi.strDOWN_LOAD_LOC;
            }
            else
            {
                //필드초기화를 위해.
                strCheckPos = "        ";
            }
            

            //IR PU02 체크
            if ("DAPU02" == strCheckPos.Substring(0, 6) || "DART02" == strCheckPos.Substring(0, 6))
            {
                m_nIR_gbn = 0;
                // "DART02" targets are looked up under "DAPU02", while "DAPU01" targets are looked
                // up by their full location.
                strCheckStep = "DAPU02";

            }
            //IR PU01 체크
            else if ("DAPU01" == strCheckPos.Substring(0, 6))
            {
                m_nIR_gbn = 1;
                strCheckStep = strCheckPos;
            }
            else
            {
                m_nIR_gbn = -1;
                return;
            }


            // A result of -1 means the zone table has no entry for the target, and the method then
            // stops without sending anything.
            nMachineCheckNum = SeekMachineZone(strCheckStep);

           
              

            if (nMachineCheckNum == -1)
            {
                return;
            }

            // The zone here is the outer envelope, from the start minus the offset to the end plus
            // the offset, with strict bounds. For example, a cross start of 10000, an end of 20000
            // and an offset of 1500 accept a DX from 8501 to 21499.
            if(Common.intDX > System.Convert.ToInt32(initIn.CROSS_CRD_START[nMachineCheckNum]) - System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[nMachineCheckNum])
                && Common.intDX < System.Convert.ToInt32(initIn.CROSS_CRD_END[nMachineCheckNum]) + System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[nMachineCheckNum])
                && Common.intDY > System.Convert.ToInt32(initIn.FORWARD_CRD_START[nMachineCheckNum]) - System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[nMachineCheckNum])
                && Common.intDY < System.Convert.ToInt32(initIn.FORWARD_CRD_END[nMachineCheckNum]) + System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[nMachineCheckNum]))
            {
                nZoneCheck = ZONE_IN;
            }
            else
            {
                nZoneCheck = ZONE_OUT;
            }
            

            if (nZoneCheck == ZONE_IN)
            {
                //기존 경보 메세지 2->1로 변경.
                if (initIn.IL_STATUS[nMachineCheckNum] != "L")
                {
                    // While the crane is inside and the status is not "L", a LOCK is sent on each
                    // call until three calls have returned 1. nCallState stays 0 once the limit is
                    // reached, so the counter stops rising.
                    if (intILSendIncount[nMachineCheckNum] < 3)
                    {
                        nCallState = OnOffTcEdit(nMachineCheckNum, LOCK, m_nIR_gbn);
                    }
                    
                    if (nCallState == 1)
                    {
                        intILSendIncount[nMachineCheckNum]++;
                    }
                }

                // Being inside clears the UNLOCK counter, so leaving the zone again allows three
                // fresh UNLOCK sends.
                intILSendOutcount[nMachineCheckNum] = 0;
            }
            
            else
            {
                // Outside the zone, an UNLOCK is sent while the status is not "R", also limited to
                // three successful calls. The LOCK counter resets so the next entry can lock
                // again.
                if (initIn.IL_STATUS[nMachineCheckNum] != "R")
                {
                    if (intILSendOutcount[nMachineCheckNum] < 3)
                    {
                        nCallState = OnOffTcEdit(nMachineCheckNum, UNLOCK, m_nIR_gbn);
                    }
                    if (nCallState == 1)
                    {
                        intILSendOutcount[nMachineCheckNum]++;
                    }
                }

                intILSendIncount[nMachineCheckNum] = 0;
            }
        }
        

        /// <summary>
        /// The text typed in textBox1 selects a test action. "3" and "4" move the current
        /// coordinates onto the pick or put target, "5" plays voice 1 and "9" opens the
        /// communication status form.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            string strPlcMessage;
            int intPlcValue;

            switch (textBox1.Text)
            {
                case "1":
                    break;
                case "2":
                    break;
                case "3":
                    Common.intDX = jisi.intUP_CVRING_ALW;
                    Common.intDY = jisi.intUP_CSW_ALW1;
                    Common.intDZ = jisi.intUP_HEIT;
                    Common.intDY2 = jisi.intUP_CSW_ALW2;
                    Common.intDZ2 = jisi.intUP_HEIT;
                    break;
                case "4":
                    Common.intDX = jisi.intDOWN_CVRING_ALW;
                    Common.intDY = jisi.intDOWN_CSW_ALW1;
                    Common.intDZ = jisi.intDOWN_HEIT;
                    Common.intDY2 = jisi.intDOWN_CSW_ALW2;
                    Common.intDZ2 = jisi.intDOWN_HEIT;
                    break;
                case "5":
                    vs.VoiceOutPut(1);
                    break;
                case "9":
                    var frm = new CommStat(this);
                    frm.Show();
                    break;

                default:
                    // -1.5 times 1000 gives -1500, which the format turns into "-0001500". Keeping
                    // the last seven characters leaves "0001500", and the padding changes nothing.
                    strPlcMessage = "-001.5";
                    intPlcValue = System.Convert.ToInt32(System.Convert.ToDouble(strPlcMessage) * 1000);
                    strPlcMessage = string.Format("{0,7:0000000}", intPlcValue);
                    strPlcMessage = strPlcMessage.Substring(strPlcMessage.Length - 7, 7);
                    strPlcMessage = strPlcMessage.PadLeft(7, '0');
                    MessageBox.Show(strPlcMessage);
                    break;

            }
        }
        // 도착한 INFO요청 응답.
        private void Req_Init_Info()
        {
            string strInitServerIP = "172.29.73.35";        // 실행파일 위치에 따라 적용

            // The server reply fills initIn. On failure the button turns orange and none of the
            // settings below are applied.
            if (initIn.Req_InitInfo(strInitServerIP)) btnINIT_INFO.BackColor = Color.LawnGreen;
            else
            {
                btnINIT_INFO.BackColor = Color.DarkOrange;
                return;
            }

            if (initIn.CR_NAME != "")
            {
                // CR_NAME must have at least six characters, because characters 4 and 5 form both
                // the title and strCraneName.
                lblTitle.Text = initIn.CR_NAME.Substring(4, 2) + " 후판 제품 Crane 차상국 화면"; 
            }
            else
            {
                lblTitle.Text = "후판 제품 Crane 차상국 화면";
                // With no crane name, the title falls back to generic text and the method stops.
                // Ports, zones and bCraneInitFlag are left untouched.
                return;
            }

            //이벤트포트 등록 작업
            
            strServerIP = initIn.L2_IP;
            // Each port string goes through Convert.ToInt32, so a non-numeric value throws
            // FormatException before the later settings are applied.
            intServerPort = System.Convert.ToInt32(initIn.L2_PORT);
            strGateWayIP = initIn.GW_IP;
            intDxPort = System.Convert.ToInt32(initIn.GW_DX_PORT);
            intDyPort = System.Convert.ToInt32(initIn.GW_DY1_PORT);
            intDzPort = System.Convert.ToInt32(initIn.GW_DZ1_PORT);
            intDyPort2 = System.Convert.ToInt32(initIn.GW_DY2_PORT);
            intDzPort2 = System.Convert.ToInt32(initIn.GW_DZ2_PORT);
            intLoadCellPort = System.Convert.ToInt32(initIn.GW_DIO_PORT);
            // A DIO port of 0 turns off every load cell check in WorkBeep.
            Common.bLoadCellUsed = (intLoadCellPort != 0);
            strPlcIP = initIn.GW_HEIGHT_PLC_IP;
            intPlcPort = System.Convert.ToInt32(initIn.GW_HEIGHT_PLC_PORT);
            strCraneNo = initIn.CR_NAME;
            strCraneName = strCraneNo.Substring(4, 2);

            //2021-07-07 추가
            strPlcCDIP = initIn.GW_PLC_CD_IP;
            intPlcCDPort = System.Convert.ToInt32(initIn.GW_PLC_CD_PORT);

            // The clock is set from the date and time values carried in the server reply.
            this.TimeSet(initIn.strDate, initIn.strTime);

            if (initIn.GW_HEIGHT_PLC != "1") //PLC 높이计测 미사용
            {
                pnlPlc.Visible = false;
                btnModAuto.Visible = false;
                btnModCha.Visible = false;
                btnPLC.Visible = false;
            }

            Common.strCraneDir = initIn.CRN_OP_DIR;
            Common.strCabinDir = initIn.CRN_OP_DIR;
            Common.strLaserXDir = initIn.CRN_CVRING_INDEC_TP;
            Common.strLaserYDir = initIn.CRN_CSW_INDEC_TP;
            Common.intMaxDX = System.Convert.ToInt32(initIn.MAX_CROSS_CRD);
            Common.intMaxDY = System.Convert.ToInt32(initIn.MAX_FORWARD_CRD);
            Common.intLaserXRevision = System.Convert.ToInt32(initIn.CVRING_REVISE);
            Common.intLaserYRevision1 = System.Convert.ToInt32(initIn.CSW_REVISE1);
            Common.intLaserYRevision2 = System.Convert.ToInt32(initIn.CSW_REVISE2);
            Common.intLaserZRevision1 = System.Convert.ToInt32(initIn.HEIT_REVISE1);
            Common.intLaserZRevision2 = System.Convert.ToInt32(initIn.HEIT_REVISE2);
            if (System.Convert.ToDouble(initIn.GW_HEIGHT_NUM) != 0)
            {
                // A height factor of zero is skipped, so dblDZcal keeps its earlier value instead
                // of being set to zero.
                Common.dblDZcal = System.Convert.ToDouble(initIn.GW_HEIGHT_NUM);
            }
            Common.strDxType = initIn.GW_DX_TYPE;
            Common.strDyType = initIn.GW_DY1_TYPE;
            Common.intGrabNum = System.Convert.ToInt32(initIn.GW_GRAB_NUM);
            Common.strPlcCD0 = initIn.ALARM_SOUND;

            // The ALARM_SOUND value is stored as CD0, and a value of "0" selects the "ON" caption
            // for the button.
            if (Common.strPlcCD0 == "0")
            {
                btnModPLCCD.Text = "충돌방지ON";
            }
            else
            {
                btnModPLCCD.Text = "충돌방지OFF";
            }

            // This count is the upper bound of the zone scan in CheckImpactZone.
            m_nYardZoneCount = initIn.ILNum;
            
            // Invoke runs CraneInfoSet on the form's thread and waits for it to finish.
            this.Invoke((MethodInvoker)(() => {
                CraneInfoSet();
            }));

            log.EventMsg("1002");
            msgSet(Common.EventMsg1, "S");
            // Setting this flag last means timer1_Tick starts sending positions only after every
            // setting above has been applied.
            bCraneInitFlag = true;

        } // End 도착한 INFO요청 응답.

        /// <summary>
        /// 현재 시간을 문자형으로 리턴한다.
        /// </summary>
        public string DateTimeToString()
        {
            // This gives a 14-digit stamp running from year down to seconds, with no separators.
            return string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
        }
        /// <summary>
        /// 현재 일자를 문자형으로 리턴한다. (yyyy/MM/dd) 
        /// </summary>
        public string DateToString()
        {

            // The slashes are joined in as plain text, so the current culture's date separator
            // does not replace them.
            return string.Format("{0:yyyy}", DateTime.Now) + "/" + string.Format("{0:MM}", DateTime.Now) + "/" + string.Format("{0:dd}",DateTime.Now);
        }

        /// <summary>
        /// 현재 시간을 문자형으로 리턴한다. (HH:mm:ss) 
        /// </summary>
        public string TimeToString()
        {
            return string.Format("{0:HH:mm:ss}", DateTime.Now);
        }


        /// <summary>
        /// The update runs on the form's thread through Invoke. "L" writes to the local message
        /// label, "S" to the server label, and any other value changes nothing.
        /// </summary>
        private void msgSet(string msg, string setPlace)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                if (setPlace == "L")
                {
                    Local_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + msg;
                }
                else if (setPlace == "S")
                {
                    Sever_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + msg;
                }
            }));
        }
        /// <summary>
        /// This overload reads Common.EventMsg1 inside the delegate, so it shows the value current
        /// when the form's thread runs it.
        /// </summary>
        private void msgSet(string setPlace)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                if (setPlace == "L")
                {
                    Local_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + Common.EventMsg1;
                }
                else if (setPlace == "S")
                {
                    Sever_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + Common.EventMsg1;
                }
            }));
        }

        /// <summary>
        /// Each link counter goes up by one per tick while it is at most 4. When it goes above 4
        /// the link is marked down. The log line is written only on a change of state, so a steady
        /// link or a steady fault logs once.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            try
            {
                string str = "";
                string dx1 = string.Format("{0:000000}", Common.intDX);
                string dy1 = string.Format("{0:000000}", Common.intDY);
                string dx2 = string.Format("{0:000000}", Common.intRecvDX);
                string dy2 = string.Format("{0:000000}", Common.intRecvDY);

                //개선 2021-07-04 통신 체크 갯수 기존 1로 기본값 설정 이슈
                if (Common.intDxRcvCnt > 4)
                {
                    if (Common.bDxStat) //DX 센서 통신 체크
                    {
                        str = "DX 통신 비정상: 계산좌표[" + dx1 + ", " + dy1 + "], 센서좌표[" + dx2 + ", " + dy2 + "]";
                        log.LogWrite(TASK, str);
                    }
                    Common.bDxStat = false;
                }
                else
                {
                    if (!Common.bDxStat) //DX 센서 통신 체크
                    {
                        str = "DX 통신   정상: 계산좌표[" + dx1 + ", " + dy1 + "], 센서좌표[" + dx2 + ", " + dy2 + "]";
                        log.LogWrite(TASK, str);
                    }
                    Common.intDxRcvCnt++;
                    Common.bDxStat = true;
                }
                if (Common.intDyRcvCnt > 4)
                {
                    if (Common.bDyStat) //DY 센서 통신 체크
                    {
                        str = "DY 통신 비정상: 계산좌표[" + dx1 + ", " + dy1 + "], 센서좌표[" + dx2 + ", " + dy2 + "]";
                        log.LogWrite(TASK, str);
                    }
                    Common.bDyStat = false;
                }
                else
                {
                    if (!Common.bDyStat) //DY 센서 통신 체크
                    {
                        str = "DY 통신   정상: 계산좌표[" + dx1 + ", " + dy1 + "], 센서좌표[" + dx2 + ", " + dy2 + "]";
                        log.LogWrite(TASK, str);
                    }
                    Common.intDyRcvCnt++;
                    Common.bDyStat = true;
                }
                // DZ tolerates two more ticks than DX and DY, and its changes of state are not
                // logged.
                if (Common.intDzRcvCnt > 6)//DZ 센서 통신 체크
                {
                    Common.bDzStat = false;
                }
                else
                {
                    Common.intDzRcvCnt++;
                    Common.bDzStat = true;
                }

                // The height request frame goes out only when a port is configured and its link is
                // marked up.
                if (intDzPort != 0 && Common.bDzStat)
                {
                    //  (STX)│ 01│ 00│ 00│ 10│ 1C│ 00│ 00│ 20│ 00│ 00│ 1 (ETX)│ B
                    DzSend(STX + "01" + "00" + "00" + "10" + "1C" + "00" + "00" + "20" + "00" + "00" + "1" + ETX + "B");
                }
                if (intDzPort2 != 0 && Common.bDzStat2)
                {
                    DzSend2(STX + "01" + "00" + "00" + "10" + "1C" + "00" + "00" + "20" + "00" + "00" + "1" + ETX + "B");
                }

                // Without the server link, the method returns here, and the work display, position
                // sends and log purge do not run on this tick.
                if (!Common.bTcpStat)
                {
                    return;
                }

                WorkBeep();

                if (bCraneInitFlag)
                {
                    intPosiCnt++;

                    // The counter makes positions go out on every second tick once initialisation
                    // is done.
                    if (intPosiCnt >= 2)
                    {
                        CranePosiSend();
                        intPosiCnt = 0;
                    }
                    
                }

                //통신로그 딜리트
                intLogDelCnt++;

                // Old logs are purged once the tick counter passes intLogDelMax, with the argument
                // -30 passed to LogDel.
                if (intLogDelCnt > intLogDelMax)
                {
                    log.LogDel(-30);
                    intLogDelCnt = 0;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is shown in the local message label instead
                // of escaping the timer.
                msgSet(ex.ToString(), "L");
            }

            // The timer is re-enabled after the try block, whether or not an exception was caught.
            timer1.Enabled = true;
        }

        private void timer2_Tick(object sender, System.EventArgs e)
        {
            // The timer stays off while the labels redraw, so a slow redraw cannot queue further
            // ticks.
            timer2.Enabled = false;
            lblTimer.Text = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
            //buttons
            CrStatDisp();
            NavigatorDisp();

            timer2.Enabled = true;
        }

        private void timer3_Tick(object sender, System.EventArgs e)
        {
            // Each link whose status flag is false is closed and reopened after a 100 ms pause.
            // The pause blocks the thread that runs this handler.
            timer3.Enabled = false;

            // The server link flag is not changed here, so reconnecting is retried on every tick
            // until something else marks the link up.
            if (!Common.bTcpStat)
            {
                SerSs.SocketClose();
                Thread.Sleep(100);
                SerSs.Start(strServerIP, intServerPort);
            }

            if (!Common.bDxStat)
            {
                GxSs.SocketClose();
                Thread.Sleep(100);
                GxSs.Start(strGateWayIP, intDxPort);//DX
            }

            if (!Common.bDyStat)
            {
                GySs.SocketClose();
                Thread.Sleep(100);
                GySs.Start(strGateWayIP, intDyPort);//DY
            }
            
            if (!Common.bDzStat)
            {
                GzSs.SocketClose();
                Thread.Sleep(100);
                GzSs.Start(strGateWayIP, intDzPort);//DZ(1)
            }
            if (!Common.bSbPlcStat)
            {
                PlcSs.SocketClose();
                Thread.Sleep(100);
                PlcSs.Start(strPlcIP, intPlcPort);//PLC
            }
            timer3.Enabled = true;
        }

        //2024-06-11 화면요구에 의해 지시동 목적지 밋 받는 동 램프 레이블 표시
        private void Set_LogicAddress_Color()
        {
            // The label for the active direction turns yellow and the other turns white. Any other
            // job state leaves both white.
            this.Invoke((MethodInvoker)(() =>
            {
                if (Common.strJobState == "up")
                    lbl_NOW_JOB_UP.BackColor = Color.Yellow;
                else
                    lbl_NOW_JOB_UP.BackColor = Color.White;


                if (Common.strJobState == "down")
                    lbl_NOW_JOB_DOWN.BackColor = Color.Yellow;
                else
                    lbl_NOW_JOB_DOWN.BackColor = Color.White;
            }));
                   
          

        } //End 화면 갱신.

        /// <summary>
        /// Targets are divided by 1000 and shown with two decimals, so 12340 appears as "12.34".
        /// Both height labels show the same target height, and other job states leave the labels
        /// unchanged.
        /// </summary>
        private void DisplayCraneLocation()
        {
            if (Common.strJobState == "up")
            {
                lbl_CRANE_LOCATION_TARGET_DX.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CVRING_ALW) / 1000);
                lbl_CRANE_LOCATION_TARGET_DY.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CSW_ALW1) / 1000);
                lbl_CRANE_LOCATION_TARGET_DZ.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_HEIT) / 1000);
                lbl_CRANE_LOCATION_TARGET_DY2.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CSW_ALW2) / 1000);
                lbl_CRANE_LOCATION_TARGET_DZ2.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_HEIT) / 1000);

            }
            else if (Common.strJobState == "down")
            {
                lbl_CRANE_LOCATION_TARGET_DX.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_CVRING_ALW) / 1000);
                lbl_CRANE_LOCATION_TARGET_DY.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_CSW_ALW1) / 1000);
                lbl_CRANE_LOCATION_TARGET_DZ.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_HEIT) / 1000);
                lbl_CRANE_LOCATION_TARGET_DY2.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_CSW_ALW2) / 1000);
                lbl_CRANE_LOCATION_TARGET_DZ2.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_HEIT) / 1000);

            }
        } // End 화면 갱신.

        //변수 초기화 
        private void ClearVarList()
        {
            //OHC 이동 종료일시
            OHC_UP_LOC_MOVE_ED_DT = "";

            //OHC 이동시작일시
            OHC_UP_LOC_MOVE_ST_DT = "";

            //OHC 이동 종료일시
            OHC_DOWN_LOC_MOVE_ED_DT = "";

            //OHC 이동시작일시
            OHC_DOWN_LOC_MOVE_ST_DT = "";
        }

        /// <summary>
        /// The move start is stamped only while its field is empty, on the first call where the
        /// crane is farther than the tolerance from the result position on either axis.
        /// ClearVarList empties the field again.
        /// </summary>
        private void SetCraneMoveTime()
        {
            switch (Common.strJobState)
            {

                case "up":
                    if (OHC_UP_LOC_MOVE_ST_DT == "")
                    {
                        // For example, a result DX of 50000, a tolerance of 200 and a DX of 50350
                        // give a gap of 350, which is more than 200, so the time is recorded.
                        if ((Math.Abs(intResultDx - Common.intDX) > intResultDxTol) || (Math.Abs(intResultDy - Common.intDY) > intResultDyTol))
                        {
                            OHC_UP_LOC_MOVE_ST_DT = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
                        }
                    }
                    break;

                case "down":

                    if (OHC_DOWN_LOC_MOVE_ST_DT == "")
                    {
                        if ((Math.Abs(intResultDx - Common.intDX) > intResultDxTol) || (Math.Abs(intResultDy - Common.intDY) > intResultDyTol))
                        {
                            OHC_DOWN_LOC_MOVE_ST_DT = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
                        }
                    }
                    break;
            }
        }


    }
}
