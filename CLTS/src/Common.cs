/*
 * Holds program-wide settings and live values as public static fields shared by the port threads
 * and the screens, with no synchronization of their own. Ports write positions, receive counters
 * and link flags as data arrives; CommStat only reads the link flags. The initializers are the
 * defaults in force until something else assigns the field.
 */
namespace CLTS
{
    /// <summary>
    /// 포트와 화면이 함께 쓰는 공통 값
    /// </summary>
    public static class Common
    {
        // 송신 전문 ID
        public static string strSndHeader1 = "YPPCR01";     // 권상(픽업) 실적
        public static string strSndHeader2 = "YPPCR02";     // 권하 실적
        public static string strSndHeader3 = "YPPCR03";     // 작업 요구
        public static string strSndHeader4 = "YPPCR04";     // 고장/수리
        public static string strSndHeader6 = "YPPCR06";     // 모드 변경
        public static string strSndHeader7 = "YPPCR07";     // 크레인 위치
        public static string strSndHeader8 = "YPPCR08";     // 인터록 설정/해제
        public static string strSndHeader9 = "YPPCR09";     // 부기 정지

        // 화면 메세지
        public static string EventMsg1 = "";
        public static string AlarmMsg1 = "";

        // 크레인 설정
        public static string strCraneNo = "";
        public static string strCraneDir = "+";
        public static string strCabinDir = "+";
        public static string strLaserXDir = "+";
        /// <summary>
        /// DyPort mirrors a reading when this is "-": with intMaxDY 50000, raw 12345 and
        /// intLaserYRevision1 100, intDY becomes 50000 - 12345 + 100 = 37755; with "+" it is 12345
        /// + 100 = 12445.
        /// </summary>
        public static string strLaserYDir = "+";
        /// <summary>
        /// Defaults to "-", so DyPort2 mirrors its reading against intMaxDY unless this is changed,
        /// unlike the first Dy laser.
        /// </summary>
        public static string strLaserYDir2 = "-";
        public static string strDxType = "";
        public static string strDyType = "";
        public static int intGrabNum = 1;
        public static int intMaxDX;
        public static int intMaxDY;
        public static int intLaserXRevision;
        public static int intLaserYRevision1;
        public static int intLaserYRevision2;
        public static int intLaserZRevision1;
        public static int intLaserZRevision2;
        public static double dblDZcal = 1.0;

        // 작업 상태
        public static string strJobState = "wait";
        public static string strMode = "1";             // 1 온라인
        public static string strFault = "R";            // R 정상
        public static string strTongMode = "";
        public static string strTongKey = "0";          // 0 해제, 1 잠김
        public static bool bJisiBeep;
        public static bool bPickPutUsed;
        public static bool bSystemOnOff;
        public static bool bDzOnOff = true;
        public static bool m_bApproach;

        // 레이저 위치값
        public static int intDX;
        /// <summary>
        /// intDY and intDY2 hold corrected values after mirroring and revision, not the raw laser
        /// reading.
        /// </summary>
        public static int intDY;
        public static int intDY2;
        public static int intDZ;
        public static int intDZ2;
        public static int intBeforeDX;
        public static int intBeforeDY;
        public static int intRecvDX;
        public static int intRecvDY;
        public static int intGapDx;
        public static int intDxRcvCnt;
        /// <summary>
        /// Set to 0 by DyPort.SetPosition on each accepted reading.
        /// </summary>
        public static int intDyRcvCnt;
        public static int intDzRcvCnt;
        public static int intDzRcvCnt2;

        // 로드셀
        public static int intWeight;
        public static int intLoadRcvCnt;
        public static double dblLoadCell;
        public static bool bLoadCellUsed;
        public static double dblLoadTolMinus = 1000;
        public static double dblLoadTolPlus = 1000;

        // 통신 상태
        public static bool bTcpStat;
        /// <summary>
        /// bDyStat and bDyStat2 are set true by DyPort and DyPort2 on connect and false on a failed
        /// connect or a socket close; CommStat labels bTcpStat as L2 and bSbPlcStat as PLC.
        /// </summary>
        public static bool bDxStat;
        public static bool bDyStat;
        public static bool bDyStat2;
        public static bool bDzStat;
        public static bool bDzStat2;
        public static bool bLoadStat;
        public static bool bSbPlcStat;
        public static bool bCDPlcStat;

        // 충돌방지 PLC
        public static string strPlcCD0 = "0";
        public static string strPlcCD1 = "0";
        public static string strPlcCD2 = "0";
        public static string strPlcCD3 = "0";
        public static string strPlcCD4 = "0";
        public static string strPlcCD5 = "0";
        public static string strPlcCD6 = "0";
        public static string strPlcCDLog = "";
        public static string strPlcCDPlace = "";
    }
}
