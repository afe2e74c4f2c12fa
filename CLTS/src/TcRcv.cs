/*
 * Defines fixed-width byte layouts for received telegrams: four yard-host messages that share a
 * 70-byte header block, and one MC protocol ASCII read reply from the height PLC. Every field is a
 * byte array with an exact SizeConst under Pack = 1, so Marshal.SizeOf of each class equals the
 * telegram length and each field's offset is the sum of the widths declared above it. Fields hold
 * raw bytes rather than strings, so each width is a byte count whatever the text encoding, and
 * trimming or number parsing is left to the reader. Inserting, removing or resizing a field shifts
 * every field after it.
 */
using System;
using System.Runtime.InteropServices;

namespace CLTS
{
    // 수신 전문 레이아웃. HmiScreen.TcpRecv / PlcRecv가 Marshal.PtrToStructure로 받은 바이트를
    // 그대로 복사하므로 필드 순서와 길이가 전문과 정확히 같아야 한다.
    // 야드 호스트 전문: 헤더 30 (ID 7 + 일자 10 + 시각 8 + 시스템 1 + 본문길이 4) + Filler 40,
    // 본문은 70번째 바이트부터 설비코드(6)로 시작한다. 헤더의 길이는 본문 길이이다.

    /// <summary>
    /// YPPCS01 서버수신 작업지시. 필드는 EditRcvJisi.TcEdit가 읽는 순서 그대로이다.
    /// 숫자 필드의 길이는 TcEdit의 PadLeft 자리수와 같다. 그 밖의 길이:
    /// EQP_CD 6, SCHE_NAME 20, M_T_No 10, UP/DOWN/NEXT 적치위치 10, DAN 2, TR_EQP_CD 6,
    /// CAR_NO 10, TRN_EQP_CD 6, MATL_NO 10, NEXT_SCHE_CD 8, NEXT_SCHE_NAME 20, Filler3 10,
    /// TOP_MATL_NO 10.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvJisi
    {
        /// <summary>
        /// Header bytes 0 to 29 in the order ID, date, time, system, length; the same six fields
        /// are declared again in each yard-host class, so a header change has to be made in all
        /// four.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] bytHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] bytRiseDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] bytRiseTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] bytSystem;
        /// <summary>
        /// For a complete work order this holds the body length, 791, which is the total size of
        /// 861 bytes minus the 70-byte header block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] bytLen;
        /// <summary>
        /// Occupies offsets 30 to 69 and is never read as data, but removing it would shift the
        /// whole body 40 bytes toward the front.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)] public byte[] bytFiller;

        /// <summary>
        /// Body offsets 70 to 75; the fields after it run 76 (OP_TP), 77 to 84 (SCHE_CD) and 85 to
        /// 104 (SCHE_NAME).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] EQP_CD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] OP_TP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] SCHE_CD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] SCHE_NAME;
        /// <summary>
        /// Offsets 105 to 122; the two GRAB length fields that follow sit at 155 to 158 and 159 to
        /// 162.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)] public byte[] CR_OP_INDI_ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] CR_INDI_T_SHT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] CR_INDI_T_WGT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] CR_INDI_T_THK;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] CR_MAX_WTH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] CR_MAX_LEN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] SCH_RMD_CNT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] GRAB_CLS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] GRAB_USE_CLS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] GRAB1_NBLD_INDI_LEN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] GRAB2_NBLD_INDI_LEN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] MT_CNT;
        /// <summary>
        /// The ten M_T_No slots are contiguous 10-byte fields from offset 165, so slot n starts at
        /// 165 + 10 × (n − 1); for example, M_T_No4 starts at 195 and the block ends at 264.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] M_T_No1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] M_T_No2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] M_T_No3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] M_T_No4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] M_T_No5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] M_T_No6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] M_T_No7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] M_T_No8;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] M_T_No9;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] M_T_No10;
        // 상차(권상) 위치
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] UP_LOAD_LOC;
        /// <summary>
        /// The UP block runs from offset 265 (UP_LOAD_LOC) to 333, 69 bytes in all: location 10,
        /// DAN 2, covering allowance 7, then ten 5-byte fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] UP_DAN;
        /// <summary>
        /// This allowance is 7 bytes wide while its MAX and MIN limits below are 5 bytes each.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] UP_CVRING_ALW;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] UP_CVRING_ALW_MAX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] UP_CVRING_ALW_MIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] UP_CSW_ALW;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] UP_CSW_ALW1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] UP_CSW_ALW2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] UP_CSW_ALW_MAX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] UP_CSW_ALW_MIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] UP_HEIT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] UP_HEIT_ALW_MAX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] UP_HEIT_ALW_MIN;
        // 하차(권하) 위치
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] DOWN_LOAD_LOC;
        /// <summary>
        /// The DOWN block mirrors the UP block field for field, offsets 334 to 402, so the two stay
        /// 69 bytes each.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] DOWN_DAN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] DOWN_CVRING_ALW;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DOWN_CVRING_ALW_MAX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DOWN_CVRING_ALW_MIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DOWN_CSW_ALW;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DOWN_CSW_ALW1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DOWN_CSW_ALW2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DOWN_CSW_ALW_MAX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DOWN_CSW_ALW_MIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DOWN_HEIT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DOWN_HEIT_ALW_MAX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DOWN_HEIT_ALW_MIN;
        // 차량 작업
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] TR_EQP_CD;
        /// <summary>
        /// The vehicle block runs from 403 (TR_EQP_CD) to 430; the two 1-byte fields sit at 409 and
        /// 410, CAR_NO at 411 to 420 and TRN_EQP_CD at 421 to 426.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] TR_STOP_LOC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] CAR_WK_CLS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] CAR_NO;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] TRN_EQP_CD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] CAR_ORD_SHT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] CAR_REM_SHT;
        // 슬라브 번호
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] MATL_NO;
        /// <summary>
        /// The material numbers run as ten 10-byte slots from 431 to 530; slot n starts at 431 + 10
        /// × (n − 1), so MATL_NO2 starts at 441 and MATL_NO10 at 521.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] MATL_NO2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] MATL_NO3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] MATL_NO4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] MATL_NO5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] MATL_NO6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] MATL_NO7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] MATL_NO8;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] MATL_NO9;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] MATL_NO10;
        // 슬라브 중량
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WGT;
        /// <summary>
        /// Weights run as ten 5-byte slots from 531 to 580; MAT_WGT5 starts at 531 + 4 × 5 = 551.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WGT2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WGT3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WGT4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WGT5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WGT6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WGT7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WGT8;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WGT9;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WGT10;
        // 슬라브 두께 (1/1000)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_THK;
        /// <summary>
        /// Thicknesses are the only 6-byte slots, offsets 581 to 640; MAT_THK10 starts at 581 + 9 ×
        /// 6 = 635.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_THK2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_THK3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_THK4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_THK5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_THK6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_THK7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_THK8;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_THK9;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_THK10;
        // 슬라브 폭 (1/10)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WTH;
        /// <summary>
        /// Widths run as ten 5-byte slots from 641 to 690.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WTH2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WTH3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WTH4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WTH5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WTH6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WTH7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WTH8;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WTH9;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_WTH10;
        // 슬라브 길이
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] MAT_LEN;
        /// <summary>
        /// Lengths run as ten 7-byte slots from 691 to 760; MAT_LEN10 starts at 691 + 9 × 7 = 754.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] MAT_LEN2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] MAT_LEN3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] MAT_LEN4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] MAT_LEN5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] MAT_LEN6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] MAT_LEN7;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] MAT_LEN8;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] MAT_LEN9;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] MAT_LEN10;
        // 다음 작업
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] NEXT_SCHE_CD;
        /// <summary>
        /// The next-job block spans offsets 761 to 850; the code takes 761 to 768 and this name 769
        /// to 788.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] NEXT_SCHE_NAME;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] NEXT_UP_LOAD_LOC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] NEXT_UP_DAN;
        /// <summary>
        /// The next-job locations keep the 10 + 2 widths of the current UP and DOWN locations: 789
        /// to 800 for up and 801 to 812 for down.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] NEXT_DOWN_LOAD_LOC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] NEXT_DOWN_DAN;
        /// <summary>
        /// Offsets 813 to 822 carry no field the program reads, but they must stay so that the
        /// totals that follow land at 823 onward.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] Filler3;
        /// <summary>
        /// These five next-job totals repeat the widths of the CR_INDI_T_SHT to CR_MAX_LEN group at
        /// the top of the body: 2, 7, 7, 5, 7.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] NEXT_INDI_T_SHT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] NEXT_INDI_T_WGT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] NEXT_INDI_T_THK;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] NEXT_MAX_WTH;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] NEXT_MAX_LEN;

        /// <summary>
        /// The final field at offsets 851 to 860, which makes Marshal.SizeOf(TcRcvJisi) 861.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] TOP_MATL_NO;
    }

    /// <summary>
    /// YPPCS02 서버수신 초기정보. 본문은 설비코드뿐이며 설정값은 radio.ini(InitInfo)에서 읽는다.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvInit
    {
        /// <summary>
        /// The same 70-byte header block as the work order, so the same offsets apply to the body.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] bytHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] bytRiseDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] bytRiseTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] bytSystem;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] bytLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)] public byte[] bytFiller;

        /// <summary>
        /// The whole telegram is 76 bytes: the 70-byte header block plus the 6-byte equipment code
        /// at offsets 70 to 75.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] EQP_CD;
    }

    /// <summary>
    /// YPPCS03 서버수신 작업실적 응답 (RESULT_CLS 1 + RESULT_CD 4).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] bytHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] bytRiseDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] bytRiseTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] bytSystem;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] bytLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)] public byte[] bytFiller;

        /// <summary>
        /// The body is 11 bytes, so the telegram is 81 bytes; RESULT_CLS sits at offset 76 and
        /// RESULT_CD at 77 to 80.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] EQP_CD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] RESULT_CLS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] RESULT_CD;
    }

    /// <summary>
    /// YPPCS04 서버수신 설비 Interlock 응답 (대상설비 10 + LOCK_CODE 1 + IL_STATUS 1).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvStat
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] bytHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] bytRiseDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] bytRiseTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] bytSystem;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] bytLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)] public byte[] bytFiller;

        /// <summary>
        /// The body is 18 bytes, so the telegram is 88 bytes; IL_EQP_CD is at 76 to 85, LOCK_CODE
        /// at 86 and IL_STATUS at 87.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] EQP_CD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] IL_EQP_CD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] LOCK_CODE;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] IL_STATUS;
    }

    /// <summary>
    /// 높이 PLC 읽기 응답 (MC 프로토콜 ASCII, 66자): 응답 헤더 22자 + D300부터 읽은 11 워드(각 4자).
    /// D300 목표높이, D301 현재높이, D302 운전모드, D303 S/B 상태, D304 S/B 상하,
    /// D305 통키, D306 모터상태, D307~D310 예비.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvPlc
    {
        /// <summary>
        /// Response header offsets 0 to 21 in MC protocol 3E ASCII order: sub header, network, PC,
        /// I/O number, station, data length and end code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] SubHeader;      // "D000"
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] NetworkNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] PcNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] IoNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] StationNo;
        /// <summary>
        /// In the 3E ASCII frame this counts characters from the end code through the last data
        /// word, 4 + 44 = 48, written in hex as "0030".
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] DataLength;
        /// <summary>
        /// The data words start right after this field, so a reply shorter than 66 characters, as
        /// an error reply is, does not fill the fields below it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] CompleteCode;   // "0000" 정상

        /// <summary>
        /// Offsets 22 to 25 hold D300; each register is 4 ASCII hex digits, so "012C" is 300.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] sb_targetHit;
        /// <summary>
        /// Each following register sits 4 bytes further on: D301 at 26, D302 at 30, up to D306 at
        /// 46 to 49.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] sb_hit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] op_mode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] sb_state;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] sb_updown;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] tong_key;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] motor_state;
        /// <summary>
        /// The four reserve words at 50 to 65 complete the 11-word read, so the reply is 66 bytes
        /// in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] Reserve1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] Reserve2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] Reserve3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] Reserve4;
    }
}
