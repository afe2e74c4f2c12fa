/*
 * Loads crane, network and interlock-zone settings from a KEY=VALUE file beside the executable
 * into public fields. Req_InitInfo parses every line into a dictionary keyed "SECTION/KEY", then
 * copies each expected key into its field through GetValue, which throws when a key is absent. The
 * catch turns that, a bad ILNum or any read error into a logged false return. Interlock arrays are
 * filled locally and swapped in only after every zone is read. Until a successful call, the string
 * fields are null and each array holds ten nulls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CLTS
{
    /// <summary>
    /// 초기정보(radio.ini): the crane, link and interlock-zone settings read at start-up from
    /// radio.ini in the program's folder ([section] and KEY=VALUE lines).
    /// </summary>
    public class InitInfo
    {
        /// <summary>
        /// Tag passed with every log line this class writes.
        /// </summary>
        private const string TASK = "InitInfo";

        /// <summary>
        /// radio.ini 경로 (실행파일 폴더)
        /// </summary>
        private string strIniFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "radio.ini");

        // 크레인 정보 [CRANE]
        public string CR_NAME;
        public string EQP_CD;
        public string PROB_STATUS;
        public string HNDL_MODE;
        public string CRN_OP_DIR;
        public string CRN_CVRING_INDEC_TP;
        public string CRN_CSW_INDEC_TP;
        public string CVRING_REVISE;
        public string CSW_REVISE1;
        public string CSW_REVISE2;
        public string HEIT_REVISE1;
        public string HEIT_REVISE2;
        public string MAX_CROSS_CRD;
        public string MAX_FORWARD_CRD;
        public string EMER_STOP;
        public string ALARM_SOUND;

        // 통신 정보 [NETWORK]
        public string L2_IP;
        public string L2_PORT;
        public string GW_IP;
        public string GW_DX_PORT;
        public string GW_DY1_PORT;
        public string GW_DY2_PORT;
        public string GW_DZ1_PORT;
        public string GW_DZ2_PORT;
        public string GW_DIO_PORT;
        public string GW_DX_TYPE;
        public string GW_DY1_TYPE;
        public string GW_GRAB_NUM;
        public string GW_HEIGHT_NUM;
        public string GW_HEIGHT_PLC;
        public string GW_HEIGHT_PLC_IP;
        public string GW_HEIGHT_PLC_PORT;
        public string GW_PLC_CD_IP;
        public string GW_PLC_CD_PORT;

        // 인터락 구간 [INTERLOCK] (1..ILNum, 이후는 null)
        public int ILNum;
        public string[] IL_EQP_CD = new string[10];
        public string[] IL_STATUS = new string[10];
        public string[] IL_SIDE = new string[10];
        public string[] CROSS_CRD_START = new string[10];
        public string[] CROSS_CRD_END = new string[10];
        public string[] CROSS_CRD_OFFSET = new string[10];
        public string[] FORWARD_CRD_START = new string[10];
        public string[] FORWARD_CRD_END = new string[10];
        public string[] FORWARD_CRD_OFFSET = new string[10];

        // 읽은 시각 (TimeSet 용)
        public string strDate;
        public string strTime;

        /// <summary>
        /// Rebuilt on each Req_InitInfo call so keys from a previous read do not linger; GetValue
        /// reads it and depends on it being filled first.
        /// </summary>
        private Dictionary<string, string> dicIni;
        private string strLogMsg = "";
        LogManage log = new LogManage();

        /// <summary>
        /// Reads radio.ini into the fields. Returns false, and logs why, when the file is missing
        /// or a key is absent; strServerIP only names the source in the log and is not contacted.
        /// </summary>
        public bool Req_InitInfo(string strServerIP)
        {
            try
            {
                // A missing file is reported with a false return rather than an exception, so the
                // catch below is not reached.
                if (!File.Exists(strIniFile))
                {
                    strLogMsg = "초기정보 읽기 실패 [" + strServerIP + "] 파일 없음 [" + strIniFile + "]";
                    log.LogErrorWrite(TASK, strLogMsg);
                    return false;
                }

                // [section] 과 KEY=VALUE 행을 읽는다 (; 또는 # 은 주석)
                dicIni = new Dictionary<string, string>();
                string strSection = "";
                foreach (string strLine in File.ReadAllLines(strIniFile, Encoding.Default))
                {
                    string strTmp = strLine.Trim();
                    // Only whole-line comments are skipped; a ';' after a value stays part of the
                    // value.
                    if (strTmp.Length == 0 || strTmp.StartsWith(";") || strTmp.StartsWith("#")) continue;
                    if (strTmp.StartsWith("[") && strTmp.EndsWith("]"))
                    {
                        // Section names are trimmed and upper-cased, so "[ crane ]" becomes
                        // "CRANE".
                        strSection = strTmp.Substring(1, strTmp.Length - 2).Trim().ToUpper();
                        continue;
                    }
                    int intPos = strTmp.IndexOf('=');
                    // IndexOf gives -1 when there is no '=' and 0 when the key is empty; both
                    // lines are ignored.
                    if (intPos < 1) continue;
                    // The split is at the first '=', so "A=B=C" stores "B=C" under "A". A repeated
                    // key overwrites the earlier one, and keys seen before any section header are
                    // stored as "/KEY".
                    dicIni[strSection + "/" + strTmp.Substring(0, intPos).Trim().ToUpper()] = strTmp.Substring(intPos + 1).Trim();
                }

                // These fields are assigned one by one, so if a later key is missing, the fields
                // already set keep their new values while the method returns false.
                CR_NAME = GetValue("CRANE", "CR_NAME");
                EQP_CD = GetValue("CRANE", "EQP_CD");
                PROB_STATUS = GetValue("CRANE", "PROB_STATUS");
                HNDL_MODE = GetValue("CRANE", "HNDL_MODE");
                CRN_OP_DIR = GetValue("CRANE", "CRN_OP_DIR");
                CRN_CVRING_INDEC_TP = GetValue("CRANE", "CRN_CVRING_INDEC_TP");
                CRN_CSW_INDEC_TP = GetValue("CRANE", "CRN_CSW_INDEC_TP");
                CVRING_REVISE = GetValue("CRANE", "CVRING_REVISE");
                CSW_REVISE1 = GetValue("CRANE", "CSW_REVISE1");
                CSW_REVISE2 = GetValue("CRANE", "CSW_REVISE2");
                HEIT_REVISE1 = GetValue("CRANE", "HEIT_REVISE1");
                HEIT_REVISE2 = GetValue("CRANE", "HEIT_REVISE2");
                MAX_CROSS_CRD = GetValue("CRANE", "MAX_CROSS_CRD");
                MAX_FORWARD_CRD = GetValue("CRANE", "MAX_FORWARD_CRD");
                EMER_STOP = GetValue("CRANE", "EMER_STOP");
                ALARM_SOUND = GetValue("CRANE", "ALARM_SOUND");

                L2_IP = GetValue("NETWORK", "L2_IP");
                L2_PORT = GetValue("NETWORK", "L2_PORT");
                GW_IP = GetValue("NETWORK", "GW_IP");
                GW_DX_PORT = GetValue("NETWORK", "GW_DX_PORT");
                GW_DY1_PORT = GetValue("NETWORK", "GW_DY1_PORT");
                GW_DY2_PORT = GetValue("NETWORK", "GW_DY2_PORT");
                GW_DZ1_PORT = GetValue("NETWORK", "GW_DZ1_PORT");
                GW_DZ2_PORT = GetValue("NETWORK", "GW_DZ2_PORT");
                GW_DIO_PORT = GetValue("NETWORK", "GW_DIO_PORT");
                GW_DX_TYPE = GetValue("NETWORK", "GW_DX_TYPE");
                GW_DY1_TYPE = GetValue("NETWORK", "GW_DY1_TYPE");
                GW_GRAB_NUM = GetValue("NETWORK", "GW_GRAB_NUM");
                GW_HEIGHT_NUM = GetValue("NETWORK", "GW_HEIGHT_NUM");
                GW_HEIGHT_PLC = GetValue("NETWORK", "GW_HEIGHT_PLC");
                GW_HEIGHT_PLC_IP = GetValue("NETWORK", "GW_HEIGHT_PLC_IP");
                GW_HEIGHT_PLC_PORT = GetValue("NETWORK", "GW_HEIGHT_PLC_PORT");
                GW_PLC_CD_IP = GetValue("NETWORK", "GW_PLC_CD_IP");
                GW_PLC_CD_PORT = GetValue("NETWORK", "GW_PLC_CD_PORT");

                // 인터락 구간: 키 뒤의 번호 1..ILNum, 최대 10개
                int intNum = Convert.ToInt32(GetValue("INTERLOCK", "ILNum"));
                // Zero is accepted and means no zones; all interlock arrays then stay full of
                // nulls.
                if (intNum < 0 || intNum > 10)
                {
                    throw new FormatException("ILNum 범위 에러 [" + intNum.ToString() + "]");
                }
                // Local arrays keep the public ones unchanged if any zone key is missing; slots
                // from intNum up to 9 stay null.
                string[] strCd = new string[10], strStat = new string[10], strSide = new string[10];
                string[] strCs = new string[10], strCe = new string[10], strCo = new string[10];
                string[] strFs = new string[10], strFe = new string[10], strFo = new string[10];
                for (int i = 0; i < intNum; i++)
                {
                    // Keys are numbered from 1, so slot 0 reads IL_EQP_CD1 and slot 2 reads
                    // IL_EQP_CD3.
                    string n = (i + 1).ToString();
                    strCd[i] = GetValue("INTERLOCK", "IL_EQP_CD" + n);
                    strStat[i] = GetValue("INTERLOCK", "IL_STATUS" + n);
                    strSide[i] = GetValue("INTERLOCK", "IL_SIDE" + n);
                    strCs[i] = GetValue("INTERLOCK", "CROSS_CRD_START" + n);
                    strCe[i] = GetValue("INTERLOCK", "CROSS_CRD_END" + n);
                    strCo[i] = GetValue("INTERLOCK", "CROSS_CRD_OFFSET" + n);
                    strFs[i] = GetValue("INTERLOCK", "FORWARD_CRD_START" + n);
                    strFe[i] = GetValue("INTERLOCK", "FORWARD_CRD_END" + n);
                    strFo[i] = GetValue("INTERLOCK", "FORWARD_CRD_OFFSET" + n);
                }
                // ILNum and the arrays are published together only after every zone read
                // succeeded, so readers never see a count that disagrees with the arrays.
                ILNum = intNum;
                IL_EQP_CD = strCd; IL_STATUS = strStat; IL_SIDE = strSide;
                CROSS_CRD_START = strCs; CROSS_CRD_END = strCe; CROSS_CRD_OFFSET = strCo;
                FORWARD_CRD_START = strFs; FORWARD_CRD_END = strFe; FORWARD_CRD_OFFSET = strFo;

                // 야드 호스트처럼 한국 시각(UTC+9)으로 준다; TimeSet이 9시간을 빼서 UTC로 설정한다.
                DateTime dtNow = DateTime.UtcNow.AddHours(9);
                // Eight digits year-month-day and six digits hour-minute-second, 24-hour clock.
                strDate = dtNow.ToString("yyyyMMdd");
                strTime = dtNow.ToString("HHmmss");

                strLogMsg = "초기정보 읽기 성공 [" + strServerIP + "] [" + strIniFile + "] CR_NAME[" + CR_NAME + "] 인터락수[" + ILNum.ToString() + "]";
                log.LogWrite(TASK, strLogMsg);
                return true;
            }
            catch (System.Exception e)
            {
                // Handles the KeyNotFoundException from GetValue, the FormatException for ILNum,
                // and file read errors, logging the exception message.
                strLogMsg = "초기정보 읽기 실패 [" + strServerIP + "] [" + strIniFile + "] Message[" + e.Message + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                return false;
            }
        }

        /// <summary>
        /// One value from the parsed file; a missing key throws so Req_InitInfo reports it.
        /// </summary>
        private string GetValue(string strSection, string strKey)
        {
            string strValue;
            // Only the key is upper-cased here, so callers must pass the section in upper case;
            // GetValue("INTERLOCK", "ILNum") looks up "INTERLOCK/ILNUM", matching the parser's
            // form.
            if (!dicIni.TryGetValue(strSection + "/" + strKey.ToUpper(), out strValue))
            {
                // Names the section and key so the logged failure shows which setting is absent.
                throw new KeyNotFoundException("[" + strSection + "] " + strKey + " 값 없음");
            }
            return strValue;
        }
    }
}
