/*
 * Turns the fixed-width byte fields of received messages into strings that screen code reads from
 * public fields. Each TcEdit decodes every byte array with Encoding.Default, keeping any padding
 * as received, and parses only the length field into an int. TcEdit does not clear first: if a
 * decode throws, the error is logged and the method returns. The fields already set then hold the
 * current message while the rest keep the previous one, so TcClear is what resets them all.
 */
using System;
using System.Text;

namespace CLTS
{
    /// <summary>
    /// YPPCS02 초기정보 편집. 헤더와 설비코드만 풀어 둔다.
    /// </summary>
    public class EditRcvInit
    {
        private string TASK = "HMI";
        private string strLogMsg = "";

        /// <summary>
        /// Each editor instance creates its own LogManage; errors are written under the TASK name
        /// "HMI".
        /// </summary>
        private LogManage log = new LogManage();
        public string strHeader;
        public string strRiseDate;
        public string strRiseTime;
        public string strSystem;
        public int intLen;
        public string strFiller;
        public string strEQP_CD;

        public void TcEdit(TcRcvInit tc)
        {
            try
            {
                string strData = "";

                // Decoded byte for byte with the system default code page; trailing spaces and
                // zero bytes stay in the string.
                strHeader = System.Text.Encoding.Default.GetString(tc.bytHeader);
                strRiseDate = System.Text.Encoding.Default.GetString(tc.bytRiseDate);
                strRiseTime = System.Text.Encoding.Default.GetString(tc.bytRiseTime);
                strSystem = System.Text.Encoding.Default.GetString(tc.bytSystem);
                strData = System.Text.Encoding.Default.GetString(tc.bytLen);
                // Blank-padded lengths become four digits before parsing: " 12 " becomes "12",
                // then "0012", giving 12; an all-blank field gives "0000", i.e. 0. PadLeft never
                // truncates, so a longer field parses as is.
                strData = strData.Trim().PadLeft(4, '0');
                // Non-digit text throws FormatException and too large a number OverflowException;
                // both land in the catch, and strFiller and strEQP_CD then keep their old values.
                intLen = System.Convert.ToInt32(strData);
                strFiller = System.Text.Encoding.Default.GetString(tc.bytFiller);
                strEQP_CD = System.Text.Encoding.Default.GetString(tc.EQP_CD);
            }
            catch (Exception ex)
            {
                strLogMsg = "초기정보 편집 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        /// <summary>
        /// Resets every field, intLen to 0 and the strings to empty rather than null.
        /// </summary>
        public void TcClear()
        {
            strHeader = "";
            strRiseDate = "";
            strRiseTime = "";
            strSystem = "";
            intLen = 0;
            strFiller = "";
            strEQP_CD = "";
        }
    }

    /// <summary>
    /// YPPCS03 작업실적 응답 편집. RESULT_CLS (U/D/F/R/M/J/B/E)와 RESULT_CD를 풀어 둔다.
    /// </summary>
    public class EditRcvInfo
    {
        private string TASK = "HMI";
        private string strLogMsg = "";

        private LogManage log = new LogManage();
        public string strHeader;
        public string strRiseDate;
        public string strRiseTime;
        public string strSystem;
        public int intLen;
        public string strFiller;
        public string strEQP_CD;
        public string strRESULT_CLS;
        public string strRESULT_CD;

        /// <summary>
        /// Same decoding as EditRcvInit.TcEdit, plus the two result fields, which are decoded last
        /// and so also stay stale when the length parse fails.
        /// </summary>
        public void TcEdit(TcRcvInfo tc)
        {
            try
            {
                string strData = "";

                strHeader = System.Text.Encoding.Default.GetString(tc.bytHeader);
                strRiseDate = System.Text.Encoding.Default.GetString(tc.bytRiseDate);
                strRiseTime = System.Text.Encoding.Default.GetString(tc.bytRiseTime);
                strSystem = System.Text.Encoding.Default.GetString(tc.bytSystem);
                strData = System.Text.Encoding.Default.GetString(tc.bytLen);
                strData = strData.Trim().PadLeft(4, '0');
                intLen = System.Convert.ToInt32(strData);
                strFiller = System.Text.Encoding.Default.GetString(tc.bytFiller);
                strEQP_CD = System.Text.Encoding.Default.GetString(tc.EQP_CD);
                // 결과코드는 문자 그대로 비교("0000", "9999")하므로 trim하지 않는다.
                strRESULT_CLS = System.Text.Encoding.Default.GetString(tc.RESULT_CLS);
                strRESULT_CD = System.Text.Encoding.Default.GetString(tc.RESULT_CD);
            }
            catch (Exception ex)
            {
                strLogMsg = "작업실적 편집 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        public void TcClear()
        {
            strHeader = "";
            strRiseDate = "";
            strRiseTime = "";
            strSystem = "";
            intLen = 0;
            strFiller = "";
            strEQP_CD = "";
            strRESULT_CLS = "";
            strRESULT_CD = "";
        }
    }

    /// <summary>
    /// YPPCS04 설비 Interlock 응답. 화면(EqCrStatDisp)이 읽는 세 항목만 가진다.
    /// </summary>
    public class EditRcvStat
    {
        /// <summary>
        /// This class has no TcEdit: its three fields start as null, so a reader sees null until
        /// TcClear or another assignment sets them.
        /// </summary>
        public string strIL_EQP_CD;
        public string strLOCK_CODE;
        public string strIL_STATUS;

        public void TcClear()
        {
            strIL_EQP_CD = "";
            strLOCK_CODE = "";
            strIL_STATUS = "";
        }
    }

    /// <summary>
    /// 높이 PLC 읽기 응답 편집. 각 워드는 4자 문자열 그대로 둔다 (Set_TongStates가 4번째 글자를 본다).
    /// </summary>
    public class EditRcvPlc
    {
        private string TASK = "HMI";
        private string strLogMsg = "";

        private LogManage log = new LogManage();
        /// <summary>
        /// SubHeader and CompleteCode are stored like the data words, as decoded text with no check
        /// of their values.
        /// </summary>
        public string SubHeader;
        public string CompleteCode;
        public string sb_targetHit;         // 목표 높이
        public string sb_hit;               // 현재 높이
        public string op_mode;              // 0000 수동, 0001 자동, 0002 차상국
        public string sb_state;             // S/B 상태 (0 구동중, 1 정지)
        public string sb_updown;            // S/B 상하 (0 DOWN, 1 UP)
        public string tong_key;             // 통키 (0 풀림, 1 잠김)
        public string motor_state;          // 모터 (1 정상)

        /// <summary>
        /// No number is parsed here, so this TcEdit throws only when a byte array of the message is
        /// null, which GetString rejects.
        /// </summary>
        public void TcEdit(TcRcvPlc tc)
        {
            try
            {
                SubHeader = System.Text.Encoding.Default.GetString(tc.SubHeader);
                CompleteCode = System.Text.Encoding.Default.GetString(tc.CompleteCode);
                sb_targetHit = System.Text.Encoding.Default.GetString(tc.sb_targetHit);
                sb_hit = System.Text.Encoding.Default.GetString(tc.sb_hit);
                op_mode = System.Text.Encoding.Default.GetString(tc.op_mode);
                sb_state = System.Text.Encoding.Default.GetString(tc.sb_state);
                sb_updown = System.Text.Encoding.Default.GetString(tc.sb_updown);
                tong_key = System.Text.Encoding.Default.GetString(tc.tong_key);
                motor_state = System.Text.Encoding.Default.GetString(tc.motor_state);
            }
            catch (Exception ex)
            {
                strLogMsg = "PLC 수신 편집 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        public void TcClear()
        {
            SubHeader = "";
            CompleteCode = "";
            sb_targetHit = "";
            sb_hit = "";
            op_mode = "";
            sb_state = "";
            sb_updown = "";
            tong_key = "";
            motor_state = "";
        }
    }
}
