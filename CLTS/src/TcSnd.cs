/*
 * Builds fixed-width text messages. Each yard-host class copies its public string fields into
 * columns of set width, using Txt for text and Num for numbers. Its TcEdit passes that body to the
 * shared MakeMsg, which prepends the equipment code, the header, the body length and the filler.
 * Callers reset an instance with TcClear, fill its fields, then call TcEdit. TcSndPlc works apart
 * from this: it joins its header fields unchanged and turns ten data values into four-character
 * words. The last three classes hold no fields and build no message.
 */
using System;
using System.Text;

namespace CLTS
{
    /// <summary>
    /// 야드 호스트 송신 전문의 공통부. 전문 = 헤더 30 (ID 7 + 일자 10 + 시각 8 + 시스템 1 +
    /// 본문길이 4) + Filler 40 + 본문(설비코드 6으로 시작). 문자는 오른쪽을 공백으로,
    /// 숫자는 왼쪽을 '0'으로 채워 고정 길이로 만든다.
    /// </summary>
    public abstract class TcSndYard
    {
        /// <summary>
        /// Header fields go out at widths 7, 10, 8 and 1 through Txt, so a longer value is cut and
        /// a shorter or null one is filled with spaces; nothing checks their format.
        /// </summary>
        public string strHeader;            // 전문 ID (YPPCR0n)
        public string strRiseDate;          // yyyy/MM/dd
        public string strRiseTime;          // HH:mm:ss
        public string strSystem;            // 시스템 구분
        public string EQP_CD;               // 설비코드

        /// <summary>
        /// Every subclass TcClear calls this first, so a reused instance sends no header values
        /// left over from its previous message.
        /// </summary>
        protected void ClearHeader()
        {
            strHeader = "";
            strRiseDate = "";
            strRiseTime = "";
            strSystem = "";
            EQP_CD = "";
        }

        /// <summary>
        /// 헤더와 Filler를 붙인 완성 전문. 길이 필드는 설비코드를 포함한 본문 길이이다.
        /// </summary>
        protected string MakeMsg(string strBody)
        {
            // The equipment code is joined to the body before the length is taken, so the
            // four-digit length field always counts these 6 extra characters.
            strBody = Txt(EQP_CD, 6) + strBody;
            // The order is the header columns 7+10+8+1, the 4-digit length, 40 spaces of filler,
            // then the body. For a 7-character body (equipment code plus a 1-character mode) the
            // length is "0007" and the whole message is 30+40+7 = 77 characters.
            return Txt(strHeader, 7) + Txt(strRiseDate, 10) + Txt(strRiseTime, 8) + Txt(strSystem, 1)
                + strBody.Length.ToString().PadLeft(4, '0') + "".PadRight(40) + strBody;
        }

        // 문자 항목: 왼쪽 정렬, 길면 앞에서부터 자른다.
        protected static string Txt(string strValue, int intWidth)
        {
            // A null value becomes all spaces. With width 4, "AB" gives "AB  " and "ABCDEF" gives
            // "ABCD".
            strValue = (strValue ?? "").PadRight(intWidth);
            return strValue.Substring(0, intWidth);
        }

        // 숫자 항목: 오른쪽 정렬 '0' 채움, 길면 끝자리만 남긴다 (화면의 UP_HEIT 처리와 같음).
        protected static string Num(string strValue, int intWidth)
        {
            // Spaces are trimmed first so they do not count toward the width, and the value is not
            // checked to be numeric. With width 5, " 123 " gives "00123", "1234567" keeps its last
            // five characters "34567", and null gives "00000".
            strValue = (strValue ?? "").Trim().PadLeft(intWidth, '0');
            return strValue.Substring(strValue.Length - intWidth, intWidth);
        }
    }

    /// <summary>
    /// YPPCR01 권상(픽업) 실적
    /// </summary>
    public class TcSndPickUp : TcSndYard
    {
        public string HNDL_MODE;
        public string OP_TP;
        public string SCHE_CD;
        public string CR_OP_INDI_ID;
        public string UP_LOAD_LOC;
        public string UP_DAN;
        public string UP_CVRING_ALW;
        public string UP_CSW_ALW;
        public string UP_CSW_ALW2;
        public string UP_HEIT;
        public string OHC_CR_INDI_DT;
        public string OHC_INDI_CVRING_ALW;
        public string OHC_INDI_CSW_ALW;
        public string OHC_INDI_CSW_ALW2;
        public string OHC_UP_LOC_MOVE_ST_DT;
        public string OHC_UP_LOC_MOVE_ED_DT;
        public string OHC_UP_OP_DT;
        public string LOADCELL_WGT;

        /// <summary>
        /// Every field, header included, is set to an empty string. Any field the caller leaves
        /// unfilled then goes out as spaces or zeros.
        /// </summary>
        public void TcClear()
        {
            ClearHeader();
            HNDL_MODE = "";
            OP_TP = "";
            SCHE_CD = "";
            CR_OP_INDI_ID = "";
            UP_LOAD_LOC = "";
            UP_DAN = "";
            UP_CVRING_ALW = "";
            UP_CSW_ALW = "";
            UP_CSW_ALW2 = "";
            UP_HEIT = "";
            OHC_CR_INDI_DT = "";
            OHC_INDI_CVRING_ALW = "";
            OHC_INDI_CSW_ALW = "";
            OHC_INDI_CSW_ALW2 = "";
            OHC_UP_LOC_MOVE_ST_DT = "";
            OHC_UP_LOC_MOVE_ED_DT = "";
            OHC_UP_OP_DT = "";
            LOADCELL_WGT = "";
        }

        /// <summary>
        /// The body widths sum to 150, plus the 6-character equipment code, so the length field
        /// reads "0156" and the message is 226 characters. Columns are positional, so changing one
        /// width or the order shifts every later field for the receiver.
        /// </summary>
        public string TcEdit()
        {
            return MakeMsg(Txt(HNDL_MODE, 1) + Txt(OP_TP, 1) + Txt(SCHE_CD, 8) + Txt(CR_OP_INDI_ID, 18)
                + Txt(UP_LOAD_LOC, 10) + Txt(UP_DAN, 2)
                + Num(UP_CVRING_ALW, 7) + Num(UP_CSW_ALW, 7) + Num(UP_CSW_ALW2, 7) + Num(UP_HEIT, 5)
                + Txt(OHC_CR_INDI_DT, 14)
                + Num(OHC_INDI_CVRING_ALW, 7) + Num(OHC_INDI_CSW_ALW, 7) + Num(OHC_INDI_CSW_ALW2, 7)
                + Txt(OHC_UP_LOC_MOVE_ST_DT, 14) + Txt(OHC_UP_LOC_MOVE_ED_DT, 14) + Txt(OHC_UP_OP_DT, 14)
                + Num(LOADCELL_WGT, 7));
        }
    }

    /// <summary>
    /// YPPCR02 권하 실적
    /// </summary>
    public class TcSndPut : TcSndYard
    {
        public string HNDL_MODE;
        public string OP_TP;
        public string SCHE_CD;
        public string CR_OP_INDI_ID;
        public string DOWN_LOAD_LOC;
        public string DOWN_DAN;
        public string DOWN_CVRING_ALW;
        public string DOWN_CSW_ALW;
        public string DOWN_CSW_ALW2;
        public string DOWN_HEIT;
        public string OHC_DOWN_LOC_MOVE_ST_DT;
        public string OHC_DOWN_LOC_MOVE_ED_DT;
        public string OHC_DOWN_OP_DT;

        public void TcClear()
        {
            ClearHeader();
            HNDL_MODE = "";
            OP_TP = "";
            SCHE_CD = "";
            CR_OP_INDI_ID = "";
            DOWN_LOAD_LOC = "";
            DOWN_DAN = "";
            DOWN_CVRING_ALW = "";
            DOWN_CSW_ALW = "";
            DOWN_CSW_ALW2 = "";
            DOWN_HEIT = "";
            OHC_DOWN_LOC_MOVE_ST_DT = "";
            OHC_DOWN_LOC_MOVE_ED_DT = "";
            OHC_DOWN_OP_DT = "";
        }

        public string TcEdit()
        {
            // The layout matches the pick-up body up to the height, followed by three 14-character
            // fields: 108 characters, so the length field reads "0114".
            return MakeMsg(Txt(HNDL_MODE, 1) + Txt(OP_TP, 1) + Txt(SCHE_CD, 8) + Txt(CR_OP_INDI_ID, 18)
                + Txt(DOWN_LOAD_LOC, 10) + Txt(DOWN_DAN, 2)
                + Num(DOWN_CVRING_ALW, 7) + Num(DOWN_CSW_ALW, 7) + Num(DOWN_CSW_ALW2, 7) + Num(DOWN_HEIT, 5)
                + Txt(OHC_DOWN_LOC_MOVE_ST_DT, 14) + Txt(OHC_DOWN_LOC_MOVE_ED_DT, 14) + Txt(OHC_DOWN_OP_DT, 14));
        }
    }

    /// <summary>
    /// YPPCR03 작업지시 요구
    /// </summary>
    public class TcSndJisi : TcSndYard
    {
        public string HNDL_MODE;
        public string OP_TP;
        public string SCHE_CD;
        public string CR_OP_INDI_ID;
        public string CUR_CROSS_CRD;        // 횡행위치
        public string CUR_FORWARD_CRD;      // 주행위치
        public string CUR_FORWARD_CRD2;     // 제행위치

        public void TcClear()
        {
            ClearHeader();
            HNDL_MODE = "";
            OP_TP = "";
            SCHE_CD = "";
            CR_OP_INDI_ID = "";
            CUR_CROSS_CRD = "";
            CUR_FORWARD_CRD = "";
            CUR_FORWARD_CRD2 = "";
        }

        public string TcEdit()
        {
            // 28 text characters plus three 7-digit coordinates make a 49-character body, so the
            // length field reads "0055".
            return MakeMsg(Txt(HNDL_MODE, 1) + Txt(OP_TP, 1) + Txt(SCHE_CD, 8) + Txt(CR_OP_INDI_ID, 18)
                + Num(CUR_CROSS_CRD, 7) + Num(CUR_FORWARD_CRD, 7) + Num(CUR_FORWARD_CRD2, 7));
        }
    }

    /// <summary>
    /// YPPCR04 설비 고장/복구 실적
    /// </summary>
    public class TcSndFault : TcSndYard
    {
        public string PROB_STATUS;          // 고장(B), 수리(R)
        public string YD_EQP_PAUSE_CODE;
        public string YD_EQP_TRBL_RCVR_DT;

        public void TcClear()
        {
            ClearHeader();
            PROB_STATUS = "";
            YD_EQP_PAUSE_CODE = "";
            YD_EQP_TRBL_RCVR_DT = "";
        }

        public string TcEdit()
        {
            // The body is 1+4+14 = 19 characters, so the length field reads "0025".
            return MakeMsg(Txt(PROB_STATUS, 1) + Txt(YD_EQP_PAUSE_CODE, 4) + Txt(YD_EQP_TRBL_RCVR_DT, 14));
        }
    }

    /// <summary>
    /// YPPCR06 운전모드 변경
    /// </summary>
    public class TcSndMode : TcSndYard
    {
        public string HNDL_MODE;            // 1 수동, 2 자동

        public void TcClear()
        {
            ClearHeader();
            HNDL_MODE = "";
        }

        public string TcEdit()
        {
            // One character follows the equipment code, so the length field is always "0007".
            return MakeMsg(Txt(HNDL_MODE, 1));
        }
    }

    /// <summary>
    /// YPPCR07 크레인 위치정보
    /// </summary>
    public class TcSndCranePosi : TcSndYard
    {
        public string CUR_CROSS_CRD;
        public string CUR_FORWARD_CRD;
        public string CUR_FORWARD_CRD2;

        public void TcClear()
        {
            ClearHeader();
            CUR_CROSS_CRD = "";
            CUR_FORWARD_CRD = "";
            CUR_FORWARD_CRD2 = "";
        }

        public string TcEdit()
        {
            // Three 7-digit coordinates give a length field of "0027"; a coordinate longer than 7
            // characters keeps only its last 7.
            return MakeMsg(Num(CUR_CROSS_CRD, 7) + Num(CUR_FORWARD_CRD, 7) + Num(CUR_FORWARD_CRD2, 7));
        }
    }

    /// <summary>
    /// YPPCR08 Interlock 설정(L)/해제(R) 요구
    /// </summary>
    public class TcSndOnOff : TcSndYard
    {
        public string IL_EQP_CD;            // 인터락 대상설비코드
        public string LOCK_CODE;

        public void TcClear()
        {
            ClearHeader();
            IL_EQP_CD = "";
            LOCK_CODE = "";
        }

        public string TcEdit()
        {
            // The target equipment code is 10 wide, separate from the 6-wide EQP_CD that MakeMsg
            // adds, so the length field reads "0017".
            return MakeMsg(Txt(IL_EQP_CD, 10) + Txt(LOCK_CODE, 1));
        }
    }

    /// <summary>
    /// YPPCR09 대차 비상정지 요구
    /// </summary>
    public class TcSndTcStop : TcSndYard
    {
        public string TR_EQP_CD;            // 대차 코드 (버튼 문자 앞 6자리)

        public void TcClear()
        {
            ClearHeader();
            TR_EQP_CD = "";
        }

        public string TcEdit()
        {
            // The body is only the 6-character code, so the length field reads "0012".
            return MakeMsg(Txt(TR_EQP_CD, 6));
        }
    }

    /// <summary>
    /// 높이 PLC 작업정보 쓰기 요구 (MC 프로토콜 ASCII, 일괄 쓰기). 야드 헤더 없이 그대로 보낸다.
    /// ReDataLength "0040"(16진) = CPU 타이머부터 디바이스 점수까지 24자 + 데이터 10 워드 40자.
    /// </summary>
    public class TcSndPlc
    {
        /// <summary>
        /// These header fields are concatenated exactly as given, with no padding or cutting, so
        /// each must already hold its exact width.
        /// </summary>
        public string SubHeader;
        public string NetworkNo;
        public string PcNo;
        public string IoNo;
        public string StationNo;
        public string ReDataLength;
        public string CpuTimer;
        public string Command;
        public string SubCommand;
        public string Type;
        public string WriteMemory;
        public string NumDevPoint;
        public string sheet;                // 매수
        public string slab_width;           // 폭
        public string slab_thk;             // 두께
        public string no1_thk;
        public string no2_thk;
        public string no3_thk;
        public string no4_thk;
        public string no5_thk;
        public string sb_hit_offset;        // 타각
        public string op_mode;

        public void TcClear()
        {
            SubHeader = "";
            NetworkNo = "";
            PcNo = "";
            IoNo = "";
            StationNo = "";
            ReDataLength = "";
            CpuTimer = "";
            Command = "";
            SubCommand = "";
            Type = "";
            WriteMemory = "";
            NumDevPoint = "";
            sheet = "";
            slab_width = "";
            slab_thk = "";
            no1_thk = "";
            no2_thk = "";
            no3_thk = "";
            no4_thk = "";
            no5_thk = "";
            sb_hit_offset = "";
            op_mode = "";
        }

        public string TcEdit()
        {
            // Twelve header fields as given come first, then ten Word values of 4 characters each
            // (40 characters in all), in this fixed order.
            return SubHeader + NetworkNo + PcNo + IoNo + StationNo + ReDataLength
                + CpuTimer + Command + SubCommand + Type + WriteMemory + NumDevPoint
                + Word(sheet) + Word(slab_width) + Word(slab_thk)
                + Word(no1_thk) + Word(no2_thk) + Word(no3_thk) + Word(no4_thk) + Word(no5_thk)
                + Word(sb_hit_offset) + Word(op_mode);
        }

        // 데이터 1 워드 = 4자. 소수(폭 1500.5 등)는 정수부만 쓰고, 길면 끝 4자리만 남긴다.
        private static string Word(string strValue)
        {
            // " 1500.5 " gives "1500", "7" gives "0007" and "12345" keeps "2345". A comma also
            // ends the integer part, so "1,5" gives "0001", and null becomes "0000".
            strValue = (strValue ?? "").Trim();
            int intPos = strValue.IndexOfAny(new char[] { '.', ',' });
            if (intPos >= 0) strValue = strValue.Substring(0, intPos);
            strValue = strValue.PadLeft(4, '0');
            return strValue.Substring(strValue.Length - 4, 4);
        }
    }

    /// <summary>
    /// 자동 피크업 (보내는 곳 없음)
    /// </summary>
    public class TcSndAutoPickUp
    {
        /// <summary>
        /// The class has no fields, so clearing has nothing to reset.
        /// </summary>
        public void TcClear()
        {
        }
    }

    /// <summary>
    /// 장애 권하 (보내는 곳 없음)
    /// </summary>
    public class TcSndPutTrouble
    {
        public void TcClear()
        {
        }
    }

    /// <summary>
    /// 상태응답 (보내는 곳 없음)
    /// </summary>
    public class TcSndStatRcv
    {
    }
}
