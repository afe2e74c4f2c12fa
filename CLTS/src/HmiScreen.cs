using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Data.OracleClient;

namespace CLTS
{
    /// <summary>
    /// 메인 화면 클래스
    /// </summary>
    public partial class HmiScreen : Form
    {
        #region 상수값 설정

        /// <summary>
        /// 프로그램명
        /// </summary>
        private const string TASK = "HMI";
        /// <summary>
        /// 메세지 처음 표시
        /// </summary>
        private const char STX = (char)0x02;
        /// <summary>
        /// 메세지 끝 표시
        /// </summary>
        private const char ETX = (char)0x03;
        /// <summary>
        /// 메세지 수신 확인
        /// </summary>
        private const char ACK = (char)0x06;
        /// <summary>
        /// Line Feed
        /// </summary>
        private const char LF = (char)0x0A;
        /// <summary>
        /// Carrage Return
        /// </summary>
        private const char CR = (char)0x0D;
        /// <summary>
        /// 플러스 부호
        /// </summary>
        private const char PLUS = '+';
        /// <summary>
        /// 마이너스 부호
        /// </summary>
        private const char MINUS = '-';
        /// <summary>
        /// 피라
        /// </summary>
        private const int PILER = 0;
        /// <summary>
        /// 디피라
        /// </summary>
        private const int DEPILER = 1;
        /// <summary>
        /// 픽업조작
        /// </summary>
        private const int PICKUP = 0;
        /// <summary>
        /// 부기조작
        /// </summary>
        private const int BUGGY = 1;
        /// <summary>
        /// 스카핑조작
        /// </summary>
        private const int SCARF = 2;
        /// <summary>
        /// 일반스텐조작
        /// </summary>
        private const int YARD_JOB = -1;
        /// <summary>
        /// 존IN
        /// </summary>
        private const int ZONE_IN = 1;
        /// <summary>
        /// 존OUT
        /// </summary>
        private const int ZONE_OUT = 0;
        /// <summary>
        /// FALSE
        /// </summary>
        private const int FALSE = 0;
        /// <summary>
        /// TRUE
        /// </summary>
        private const int TRUE = 1;
        /// <summary>
        /// LOCK
        /// </summary>
        private const int LOCK = 1;
        /// <summary>
        /// UNLOCK
        /// </summary>
        private const int UNLOCK = 2;
        /// <summary>
        /// 지시내용 표시 항목수(70)
        /// </summary>
        private const int CONSTJISICNT = 70;
        /// <summary>
        /// 콘트롤키 수
        /// </summary>
        private const int CONSTKEYCNT = 12;
        /// <summary>
        /// 정상 Interlock수
        /// </summary>
        private const int CONSTILCNT = 2;
        /// <summary>
        /// log내용 삭재 시간(2시간)
        /// </summary>
        private const int intLogDelMax = 7200;

        #endregion

        #region 변수선언
        /// <summary>
        /// 크레인 초기정보 수신여부
        /// </summary>
        private bool bCraneInitFlag = false;
        /// <summary>
        /// 권상권하 위치정보 설정값(카운터)
        /// </summary>
        private int intPosiCnt = 0;
        /// <summary>
        /// 서버 IP
        /// </summary>
        private string strServerIP;
        /// <summary>
        /// 서버 포트
        /// </summary>
        private int intServerPort;
        /// <summary>
        /// Gateway IP
        /// </summary>
        private string strGateWayIP;
        /// <summary>
        /// DX 레이져 포트
        /// </summary>
        private int intDxPort;
        /// <summary>
        /// DY 레이져 포트
        /// </summary>
        private int intDyPort;
        /// <summary>
        /// DZ 레이져 포트
        /// </summary>
        private int intDzPort;
        /// <summary>
        /// DY2 레이져 포트
        /// </summary>
        private int intDyPort2;
        /// <summary>
        /// DZ2 포트
        /// </summary>
        private int intDzPort2;
        /// <summary>
        /// 로드셀 포트
        /// </summary>
        private int intLoadCellPort;
        /// <summary>
        /// 높이연동 PLC IP
        /// </summary>
        private string strPlcIP;
        /// <summary>
        /// 높이연동 PLC 포트
        /// </summary>
        private int intPlcPort;
        /// <summary>
        /// 충돌방지 PLC IP
        /// </summary>
        private string strPlcCDIP;
        /// <summary>
        /// 충돌방지 PLC 포트
        /// </summary>
        private int intPlcCDPort;
        /// <summary>
        /// 로그내용 삭제용 시간 재기(카운터)
        /// </summary>
        private int intLogDelCnt = 0;
        /// <summary>
        /// 로드셀 오류 검지 카운터
        /// </summary>
        private int intLoadErrorCnt = 0;

        /// <summary>
        /// 권상 피크업 설정위치
        /// </summary>
        private int intResultDx = 0;
        /// <summary>
        /// 권상 피크업 설정위치
        /// </summary>
        private int intResultDy = 0;
        /// <summary>
        /// 지시내용 X축 거리
        /// </summary>
        private int intJisiCnt = 0;
        /// <summary>
        /// 지시내용 X축 거리
        /// </summary>
        private int intJisiDx = 0;
        /// <summary>
        /// 지지내용 Y축 거리
        /// </summary>
        private int intJisiDy = 0;
        /// <summary>
        /// 지지내용 Y축 거리2
        /// </summary>
        private int intJisiDy2 = 0;
        /// <summary>
        /// 피커업
        /// </summary>
        private bool bPickBlink = false;
        /// <summary>
        /// 권하
        /// </summary>
        private bool bPutBlink = false;
        /// <summary>
        /// DY2 피커압
        /// </summary>
        private bool bPickBlink2 = false;
        /// <summary>
        /// DY2 권하
        /// </summary>
        private bool bPutBlink2 = false;
        /// <summary>
        /// 지시내용 수신 Beep 출력횟수(10초 미만)
        /// </summary>
        private int intJisiBeepMax = 0;
        /// <summary>
        /// 지시내용 수신 Beep 출력방법(횟수,소리)
        /// </summary>
        private int[] intJisiBeepSet = new int[2] { 3000, 200 };
        /// <summary>
        /// 권상권하 완료 Beep 출력방법(횟수,소리)
        /// </summary>
        private int[] intPickPutBeepSet = new int[2] { 2000, 200 };
        /// <summary>
        /// 임팩트 크레인 Beep 출력방법(횟수,소리)
        /// </summary>
        private int[] intIpCrBeepSet = new int[2] { 3200, 100 };
        /// <summary>
        /// 동작상태(CMD_MSG.h)
        /// </summary>
        private string[] strEquip = new string[5] { "WB", "CT", "TC", "SE", "SD" };
        /// <summary>
        /// Beep음 출력 클래스
        /// </summary>
        private BeepSound bs = new BeepSound();
        /// <summary>
        /// Log내용 기록 클래스 
        /// </summary>
        private LogManage log = new LogManage();
        /// <summary>
        /// 음성 서비스 출력 클래스
        /// </summary>
        private VoiceSound vs = new VoiceSound();
        /// <summary>
        /// 서버수신 작업지시
        /// </summary>
        private TcRcvJisi tcJisi = new TcRcvJisi();
        /// <summary>
        /// 서버수신 초기정보
        /// </summary>
        private TcRcvInit tcInit = new TcRcvInit();
        /// <summary>
        /// 서버수신 작업실적
        /// </summary>
        private TcRcvInfo tcInfo = new TcRcvInfo();
        /// <summary>
        /// 서버수신 상태응답
        /// </summary>
        private TcRcvStat tcStat = new TcRcvStat();
        /// <summary>
        /// PLC서버 수신 높이정보
        /// </summary>
        private TcRcvPlc tcSbPlc = new TcRcvPlc();
        /// <summary>
        /// 서버수신/송신 작업지시
        /// </summary>
        private EditRcvJisi jisi = new EditRcvJisi();
        /// <summary>
        /// 서버수신/송신 초기정보
        /// </summary>
        private EditRcvInit Init = new EditRcvInit();
        /// <summary>
        /// 서버수신/송신 작업실적
        /// </summary>
        private EditRcvInfo info = new EditRcvInfo();
        /// <summary>
        /// 서버수신/송신 상태응답
        /// </summary>
        private EditRcvStat stat = new EditRcvStat();
        /// <summary>
        /// 서버수신/송신 높이정보
        /// </summary>
        private EditRcvPlc SbPlc = new EditRcvPlc();
        /// <summary>
        /// 초기정보(radio.ini)
        /// </summary>
        private InitInfo initIn = new InitInfo();
        /// <summary>
        /// 서버송신 피크업
        /// </summary>
        private TcSndPickUp pick = new TcSndPickUp();
        /// <summary>
        /// 서버송신 권하
        /// </summary>
        private TcSndPut put = new TcSndPut();
        /// <summary>
        /// 서버송신 작업지시요청
        /// </summary>
        private TcSndJisi request = new TcSndJisi();
        /// <summary>
        /// 서버송신 고장발생
        /// </summary>
        private TcSndFault fault = new TcSndFault();
        /// <summary>
        /// 서버송신 모드변경
        /// </summary>
        private TcSndMode mode = new TcSndMode();
        /// <summary>
        /// 서버송신 크레인 위치정보
        /// </summary>
        private TcSndCranePosi crposi = new TcSndCranePosi();
        /// <summary>
        /// 서버송신 피크업/권하버튼
        /// </summary>
        private TcSndOnOff onoff = new TcSndOnOff();
        /// <summary>
        /// 서버송신 인력운반
        /// </summary>
        private TcSndTcStop tcstop = new TcSndTcStop();
        /// <summary>
        /// 서버송신 PLC 높이정보
        /// </summary>
        private TcSndPlc Plc = new TcSndPlc();
        /// <summary>
        /// 서버송신 자동 피크업
        /// </summary>
        private TcSndAutoPickUp auto = new TcSndAutoPickUp();
        /// <summary>
        /// 서버송신 장애 권하
        /// </summary>
        private TcSndPutTrouble trouble = new TcSndPutTrouble();
        /// <summary>
        /// 서버송신 상태응답
        /// </summary>
        private TcSndStatRcv statRcv = new TcSndStatRcv();
        /// <summary>
        /// 크레인 Time Out시 오버 방향
        /// </summary>
        public string strAlarmDirection = "";

        /// <summary>
        /// 정상 Interlock송신한 Buffer numvber check
        /// </summary>
        private int[] intILBool = new int[10];
        /// <summary>
        /// 정상 Interlock수신 Buffer Number Flag 
        /// </summary>
        private int[] intILSendIncount = new int[10];
        /// <summary>
        /// 정상 Interlock수신 Buffer Number Flag
        /// </summary>
        private int[] intILSendOutcount = new int[10];
        /// <summary>
        /// 이전 집게키 상태
        /// </summary>
        private string strPreTongKey = "0";
        /// <summary>
        /// 집게 On/Off Dz값
        /// </summary>
        private int intTongOnOffDz = 99999;
        /// <summary>
        /// 집게 피크업 Dz값
        /// </summary>
        private int intTongPickDz = 200;
        /// <summary>
        /// 집게 권하 Dz값
        /// </summary>
        private int intTongPutDz = 50;

        /// <summary>
        /// 권상/권하 Dx합격기준(30센치)
        /// </summary>
        private int intResultDxTol = 300;
        /// <summary>
        /// 권상/권하 Dy합격기준(20센치)
        /// </summary>
        private int intResultDyTol = 200;
        /// <summary>
        /// 콜렉/디콜렉 피커압 허용 Dx값(- 쪽)
        /// </summary>
        private int intPickTolDxPlus = 0;
        /// <summary>
        /// 콜렉/디콜렉 피커압 허용 Dx값(- 쪽)
        /// </summary>
        private int intPickTolDxMinus = 0;
        /// <summary>
        /// 콜렉/디콜렉 피커압 허용 Dy값(+50 쪽)
        /// </summary>
        private int intPickTolDyPlus = 0;
        /// <summary>
        /// 콜렉/디콜렉 피커압 허용 Dy값(-50 쪽)
        /// </summary>
        private int intPickTolDyMinus2 = 0;
        /// <summary>
        /// LASER2 콜렉/디콜렉 피커압 허용 Dy값(+50 쪽)
        /// </summary>
        private int intPickTolDyPlus2 = 0;
        /// <summary>
        /// LASER2 콜렉/디콜렉 피커압 허용 Dy값(-50 쪽)
        /// </summary>
        private int intPickTolDyMinus = 0;
        /// <summary>
        /// 콜렉/디콜렉 피커압 허용 Dz값(- 쪽)
        /// </summary>
        private int intPickTolDzPlus = 0;
        /// <summary>
        /// 콜렉/디콜렉 피커압 허용 Dz값(+쪽）
        /// </summary>
        private int intPickTolDzMinus = 0;
        /// <summary>
        /// 콜렉/디콜렉 권하 허용 Dx값(- 쪽)
        /// </summary>
        private int intPutTolDxPlus = 0;
        /// <summary>
        /// 콜렉/디콜렉 권하 허용 Dx값(+ 쪽)
        /// </summary>
        private int intPutTolDxMinus = 0;
        /// <summary>
        /// 콜렉/디콜렉 권하 허용 Dy값(+50쪽)
        /// </summary>
        private int intPutTolDyPlus = 0;
        /// <summary>
        /// 콜렉/디콜렉 권하 허용 Dy값(-50쪽)
        /// </summary>
        private int intPutTolDyMinus = 0;
        /// <summary>
        /// LASER2 콜렉/디콜렉 권하 허용 Dy값(+50쪽)
        /// </summary>
        private int intPutTolDyPlus2 = 0;
        /// <summary>
        /// LASER2 콜렉/디콜렉 권하 허용 Dy값(-50쪽)
        /// </summary>
        private int intPutTolDyMinus2 = 0;
        /// <summary>
        /// 콜렉/디콜렉 권하 허용 Dz값(+쪽)
        /// </summary>
        private int intPutTolDzPlus = 0;
        /// <summary>
        /// 콜렉/디콜렉 권하 허용 Dz값(- 쪽)
        /// </summary>
        private int intPutTolDzMinus = 0;

        /// <summary>
        /// 조작공장 번호
        /// </summary>
        private int m_nIR_gbn = 0;
        /// <summary>
        /// 판YARD ZONE수
        /// </summary>
        private int m_nYardZoneCount = 0;
        /// <summary>
        /// 일반,부기,스카핑
        /// </summary>
        private int mach_gbn = -1;

        /// <summary>
        /// 로그삭제 마지막 라인수
        /// </summary>
        public int intAlarmCount = 0;
        /// <summary>
        /// suceper,fine 판단 기준(mm)
        /// </summary>
        private int intMaxwidth = 0;
        /// <summary>
        /// 중,후판 판단기준 (mm)
        /// </summary>
        private int intMinwidth = 0;
        /// <summary>
        /// HMI Kye Transfer 인터락시 여유분
        /// </summary>
        private int intMaxTong = 0;
        /// <summary>
        /// HMI Kye Transfer 인터락시 여유분
        /// </summary>
        private int intMinTong = 0;
        /// <summary>
        /// 지시MIN위치 설정 값(mm)
        /// </summary>
        private int intVision = 0;

        #endregion

        /// <summary>
        /// 서버수신 처리 스트링
        /// </summary>
        public string strRcvMsg = "";
        /// <summary>
        /// 서버송신 처리 스트링
        /// </summary>
        public string strSendMsg = "";
        /// <summary>
        /// Gateway DX 레이져 수신 String
        /// </summary>
        public string strGxMsg = "";
        /// <summary>
        /// Gateway DY 레이져 수신 String
        /// </summary>
        public string strGyMsg = "";
        /// <summary>
        /// Gateway DZ 레이져 수신 String
        /// </summary>
        public string strGzMsg = "";
        /// <summary>
        /// PLC Height 수신
        /// </summary>
        public string strRcvMsgPLC = "";
        /// <summary>
        /// PLC Send Height
        /// </summary>
        public string strSendMsgPLC = "";

        /// <summary>
        /// HMI 디자인 컨테이너
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 판정보 패널
        /// </summary>
        private System.Windows.Forms.Panel backpanel4;
        /// <summary>
        /// 화면 송신내용 디스플레이
        /// </summary>
        private System.Windows.Forms.TextBox Local_Msg;
        /// <summary>
        /// label 내용
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// 화면 수신내용 디스플레이
        /// </summary>
        private System.Windows.Forms.TextBox Sever_Msg;
        /// <summary>
        /// label 내용
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// 버튼 패널
        /// </summary>
        private System.Windows.Forms.Panel backpanel3;
        /// <summary>
        /// 강제권하
        /// </summary>
        private System.Windows.Forms.Button btn_FORCE_TAKE_DOWN;
        /// <summary>
        /// 고장
        /// </summary>
        private System.Windows.Forms.Button btn_REQ_FAULT;
        /// <summary>
        /// 모드변경
        /// </summary>
        private System.Windows.Forms.Button btn_REQ_ONOFFMODE;
        /// <summary>
        /// 작업정보 요청
        /// </summary>
        private System.Windows.Forms.Button btn_REQ_JOB;
        /// <summary>
        /// 초기정보 요청
        /// </summary>
        private System.Windows.Forms.Button btn_REQ_INIT;
        /// <summary>
        /// 권하
        /// </summary>
        private System.Windows.Forms.Button btn_TAKE_DOWN;
        /// <summary>
        /// 권상
        /// </summary>
        private System.Windows.Forms.Button btn_TAKE_UP;
        /// <summary>
        /// 강제권상
        /// </summary>
        private System.Windows.Forms.Button btn_FORCE_TAKE_UP;
        /// <summary>
        /// 패키지 패널
        /// </summary>
        private System.Windows.Forms.Panel backpanel1;
        /// <summary>
        /// Off - Line
        /// </summary>
        private System.Windows.Forms.Button btnModAuto;
        /// <summary>
        /// 고장정보
        /// </summary>
        private System.Windows.Forms.Button btnFAULT_INFO;
        /// <summary>
        /// 초기정보
        /// </summary>
        private System.Windows.Forms.Button btnINIT_INFO;
        /// <summary>
        /// DZ 레이져
        /// </summary>
        private System.Windows.Forms.Button btnDZLASER_INFO;
        /// <summary>
        /// DY 레이져
        /// </summary>
        private System.Windows.Forms.Button btnDYLASER_INFO;
        /// <summary>
        /// DX 레이져
        /// </summary>
        private System.Windows.Forms.Button btnDXLASER_INFO;
        /// <summary>
        /// 서버정보
        /// </summary>
        private System.Windows.Forms.Button btnSERVER_INFO;
        /// <summary>
        /// On-Line
        /// </summary>
        private System.Windows.Forms.Button btnONOFLINE_INFO;
        /// <summary>
        /// 상태정보
        /// </summary>
        private System.Windows.Forms.Panel backpanel2;
        /// <summary>
        /// 상단 타이틀
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// 시간 디스플레이
        /// </summary>
        private System.Windows.Forms.Label lblTimer;
        /// <summary>
        /// 장애정보 라벨
        /// </summary>
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// 정상동작 및 인터락 디스플레이
        /// </summary>
        private System.Windows.Forms.Panel pnlCrane;
        /// <summary>
        /// 상상단
        /// </summary>
        private System.Windows.Forms.Label lbl_NOW_JOB_UP;
        /// <summary>
        /// 판번호
        /// </summary>
        private System.Windows.Forms.Label lbl_NOW_JOB_NAME;
        /// <summary>
        /// 판번호 라벨
        /// </summary>
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// 상하단
        /// </summary>
        private System.Windows.Forms.Label lbl_NOW_JOB_DOWN;
        /// <summary>
        /// 상하단 라벨
        /// </summary>
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// 코툴번호_판번호
        /// </summary>
        private System.Windows.Forms.Label lbl_NOW_JOB_NUM;
        /// <summary>
        /// 코툴번호_판번호 라벨
        /// </summary>
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// 크레인DX Gap
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_GAP_DX;
        /// <summary>
        /// 레이져 Gap 라벨
        /// </summary>
        private System.Windows.Forms.Label lbl_Lazer_Gap;
        /// <summary>
        /// 크레인DX 현재
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_NOW_DX;
        /// <summary>
        /// 레이져 현재 라벨
        /// </summary>
        private System.Windows.Forms.Label lbl_Lazer_Now;
        /// <summary>
        /// 크레인DX 목표
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_TARGET_DX;
        /// <summary>
        /// 레이져 목표 라벨
        /// </summary>
        private System.Windows.Forms.Label lbl_Lazer_Target;
        /// <summary>
        /// 크레인DY Gap
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_GAP_DY;
        /// <summary>
        /// 레이져 장비 라벨
        /// </summary>
        private System.Windows.Forms.Label lbl_Lazer_Gbn;
        /// <summary>
        /// 크레인DY 현재
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_NOW_DY;
        /// <summary>
        /// 크레인DY 목표
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_TARGET_DY;
        /// <summary>
        /// DX 라벨
        /// </summary>
        private System.Windows.Forms.Label lbl_Lazer_Dx;
        /// <summary>
        /// DY 라벨
        /// </summary>
        private System.Windows.Forms.Label lbl_Lazer_Dy;
        /// <summary>
        /// Interlock 번호
        /// </summary>
        private System.Windows.Forms.Label lbl_IL_Sca;
        /// <summary>
        /// Carrier Job 타입
        /// </summary>
        private System.Windows.Forms.Label lbl_IL_Car;
        /// <summary>
        /// Interlock Pick Up
        /// </summary>
        private System.Windows.Forms.Label lbl_IL_Pick;
        /// <summary>
        /// Interlock 번호 라벨
        /// </summary>
        private System.Windows.Forms.Label label75;
        /// <summary>
        /// Carrier Job 라벨
        /// </summary>
        private System.Windows.Forms.Label label74;
        /// <summary>
        /// Interlock Pick UP 라벨
        /// </summary>
        private System.Windows.Forms.Label label81;
        /// <summary>
        /// Carrier Job Complete
        /// </summary>
        private System.Windows.Forms.Button btn_IL_Car;
        /// <summary>
        /// Interlock Scarfing Complete
        /// </summary>
        private System.Windows.Forms.Button btn_IL_Sca;
        /// <summary>
        /// Interlock Pick Up Complete
        /// </summary>
        private System.Windows.Forms.Button btn_IL_Pick;
        /// <summary>
        /// 크레인 번호
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// 크레인 높이
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// 권상/권하/고장/피크업앗샷/비상정지
        /// </summary>
        private System.Windows.Forms.Button btnPLC;
        /// <summary>
        /// 소프트웨어 권하위치
        /// </summary>
        private System.Windows.Forms.Label lbl_Soft_LOCATION_NOW;
        /// <summary>
        /// 소프트웨어 권하위치 라벨
        /// </summary>
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// 소프트웨어 현재위치
        /// </summary>
        private System.Windows.Forms.Label lbl_Soft_LOCATION_TARGET;
        /// <summary>
        /// 소프트웨어 현재위치 라벨
        /// </summary>
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// 판 두께 강종
        /// </summary>
        private System.Windows.Forms.Label lbl_NOW_JOB_THICK;
        /// <summary>
        /// 판 두께 강종 라벨
        /// </summary>
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// 시브1 상태 
        /// </summary>
        private System.Windows.Forms.Label lblSheave1;
        /// <summary>
        /// 시브2 상태 
        /// </summary>
        private System.Windows.Forms.Label lblSheave2;
        /// <summary>
        /// 집게키 라벨 
        /// </summary>
        private System.Windows.Forms.Label lblTongKey;
        /// <summary>
        /// 집게키 상태 
        /// </summary>
        private System.Windows.Forms.Label lblTongMode;
        /// <summary>
        /// 집게키 모드 
        /// </summary>
        private System.Windows.Forms.Label lblTongMode_State;
        /// <summary>
        /// 모터 상태
        /// </summary>
        private System.Windows.Forms.Label lblMotor;
        private System.Windows.Forms.Label label27;
        /// <summary>
        /// 지시 실행정보
        /// </summary>
        private System.Windows.Forms.Label lbl_CARJOB_JISI_DATA;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// 지시자 판번호
        /// </summary>
        private System.Windows.Forms.Label lbl_CARJOB_INFO_NUM;
        private System.Windows.Forms.Label label33;
        /// <summary>
        /// 지시정보 판명
        /// </summary>
        private System.Windows.Forms.Label lbl_CARJOB_INFO_TERM;
        /// <summary>
        /// 스텐 5번 판번호
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO5;
        private System.Windows.Forms.Label label59;
        /// <summary>
        /// 스텐 5번 무게
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO5_WEIGHT;
        /// <summary>
        /// 스텐 5번 폭
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO5_WIDTH;
        /// <summary>
        /// 스텐 5번 길이
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO5_LENGTH;
        /// <summary>
        /// 스텐 5번 두께
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO5_THICK;
        /// <summary>
        /// 스텐 4번 판번호
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO4;
        private System.Windows.Forms.Label label28;
        /// <summary>
        /// 스텐 4번 무게
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO4_WEIGHT;
        /// <summary>
        /// 스텐 3번 무게
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO3_WEIGHT;
        /// <summary>
        /// 스텐 4번 폭
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO4_WIDTH;
        /// <summary>
        /// 스텐 3번 폭
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO3_WIDTH;
        /// <summary>
        /// 스텐 3번 판번호
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO3;
        /// <summary>
        /// 스텐 4번 길이
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO4_LENGTH;
        /// <summary>
        /// 스텐 3번 길이
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO3_LENGTH;
        /// <summary>
        /// 스텐 4번 두께
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO4_THICK;
        /// <summary>
        /// 스텐 3번 두께
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO3_THICK;
        private System.Windows.Forms.Label label55;
        /// <summary>
        /// 스텐 2번 판번호
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO2;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// 스텐 2번 무게
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO2_WEIGHT;
        /// <summary>
        /// 스텐 1번 무게
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO1_WEIGHT;
        private System.Windows.Forms.Label label32;
        /// <summary>
        /// 스텐 2번 폭
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO2_WIDTH;
        /// <summary>
        /// 스텐 1번 폭
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO1_WIDTH;
        private System.Windows.Forms.Label label41;
        /// <summary>
        /// 스텐 1번 판번호
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO1;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label73;
        /// <summary>
        /// 스텐 2번 길이
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO2_LENGTH;
        /// <summary>
        /// 스텐 1번 길이
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO1_LENGTH;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// 스텐 2번 두께
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO2_THICK;
        /// <summary>
        /// 스텐 1번 두께
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO1_THICK;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// 코일 무게
        /// </summary>
        private System.Windows.Forms.Label lbl_COIL_INFO_WEIGHT;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label82;
        /// <summary>
        /// 다음 옵션 참고상하
        /// </summary>
        private System.Windows.Forms.Label lbl_NEXT_JOB_DOWN;
        private System.Windows.Forms.Label label60;
        /// <summary>
        /// 다음 옵션 참고수량중량
        /// </summary>
        private System.Windows.Forms.Label lbl_NEXT_JOB_NumWeight;
        private System.Windows.Forms.Label label62;
        /// <summary>
        /// 다음 옵션 참고판번호
        /// </summary>
        private System.Windows.Forms.Label lbl_NEXT_JOB_NAME;
        private System.Windows.Forms.Label label56;
        /// <summary>
        /// 다음 옵션 참고상상단
        /// </summary>
        private System.Windows.Forms.Label lbl_NEXT_JOB_UP;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// BGY 스톱버튼
        /// </summary>
        private System.Windows.Forms.Button btnNO5_BGY_STOP;
        /// <summary>
        /// BGY 스톱버튼
        /// </summary>
        private System.Windows.Forms.Button btnNO4_BGY_STOP;
        /// <summary>
        /// BGY 스톱버튼
        /// </summary>
        private System.Windows.Forms.Button btnNO3_BGY_STOP;
        /// <summary>
        /// BGY 스톱버튼
        /// </summary>
        private System.Windows.Forms.Button btnNO2_BGY_STOP;
        /// <summary>
        /// BGY 스톱버튼
        /// </summary>
        private System.Windows.Forms.Button btnNO1_BGY_STOP;
        /// <summary>
        /// 모드변경 버튼
        /// </summary>
        private System.Windows.Forms.Button btnModCha;
        /// <summary>
        /// 수신 타이머
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// 시계 타이머
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// 점등
        /// </summary>
        private System.Windows.Forms.ImageList imageList2;
        /// <summary>
        /// 강제권하
        /// </summary>
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Timer timer3;
        /// <summary>
        /// 충돌방지
        /// </summary>
        private System.Windows.Forms.Panel pnlPlc;
        /// <summary>
        /// 발전기버튼
        /// </summary>
        private System.Windows.Forms.Button btnPLCCD;
        /// <summary>
        /// 리모트버튼
        /// </summary>
        private System.Windows.Forms.Button btnModPLCCD;
        private System.Windows.Forms.Button btnPLCCDCommand;
        private System.Windows.Forms.Button btnPLCCDState;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// 다음 옵션 참고판번호
        /// </summary>
        private System.Windows.Forms.Label lbl_OTHER_JOB_NO;
        /// <summary>
        /// 다음 옵션 참고상상단
        /// </summary>
        private System.Windows.Forms.Label lbl_OTHER_JOB_UP;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// 다음 옵션 참고상하
        /// </summary>
        private System.Windows.Forms.Label lbl_OTHER_JOB_DOWN;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// 다음 옵션 참고판번호(twin)
        /// </summary>
        private System.Windows.Forms.Label lbl_OTHER_JOB_NO2;
        /// <summary>
        /// 다음 옵션 참고상상단(twin)
        /// </summary>
        private System.Windows.Forms.Label lbl_OTHER_JOB_UP2;
        /// <summary>
        /// 다음 옵션 참고상하(twin)
        /// </summary>
        private System.Windows.Forms.Label lbl_OTHER_JOB_DOWN2;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// 지시정보 피킹/카지/FT/그외
        /// </summary>
        private System.Windows.Forms.Label lbl_CARJOB_INFO_GBN;
        /// <summary>
        /// 재프로파일 길이
        /// </summary>
        private System.Windows.Forms.Label lbl_NOW_JOB_LEN;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// 재프로파일 두께
        /// </summary>
        private System.Windows.Forms.Label lbl_NOW_JOB_THK;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Timer timer4;
        /// <summary>
        /// 로드셀 레이져
        /// </summary>
        private System.Windows.Forms.Button btnLOADCELL_INFO;
        /// <summary>
        /// DZ 레이져
        /// </summary>
        private System.Windows.Forms.Button btnDZLASER_INFO2;
        /// <summary>
        /// DY 레이져
        /// </summary>
        private System.Windows.Forms.Button btnDYLASER_INFO2;
        /// <summary>
        /// 자재번호
        /// </summary>
        private System.Windows.Forms.Label lbl_TOP_MATL_NO;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// 정지위치
        /// </summary>
        private System.Windows.Forms.Label lbl_TR_STOP_LOC;
        private System.Windows.Forms.Label label36;
        /// <summary>
        /// 스텐 6번 판번호
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO6;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// 스텐 5번 무게
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO6_WEIGHT;
        /// <summary>
        /// 스텐 5번 폭
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO6_WIDTH;
        /// <summary>
        /// 스텐 5번 길이
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO6_LENGTH;
        /// <summary>
        /// 스텐 5번 두께
        /// </summary>
        private System.Windows.Forms.Label lbl_SLAB_NO6_THICK;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// 크레인DZ 현재
        /// </summary>
        private System.Windows.Forms.Label lbl_Lazer_Dz2;
        /// <summary>
        /// Dz2 Gap 라벨
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_GAP_DZ2;
        /// <summary>
        /// Dz2 현재값
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_NOW_DZ2;
        /// <summary>
        /// Dz2 Target 라벨
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_TARGET_DZ2;
        /// <summary>
        /// Dy2 Gap 라벨
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_GAP_DY2;
        /// <summary>
        /// Dy2 현재값
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_NOW_DY2;
        /// <summary>
        /// Dy2 Target 라벨
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_TARGET_DY2;
        /// <summary>
        /// Dz 현재값 
        /// </summary>
        private System.Windows.Forms.Label lbl_Lazer_Dz;
        /// <summary>
        /// Dz Target 라벨 
        /// </summary>
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_GAP_DZ;
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_TARGET_DZ;
        private System.Windows.Forms.Label lbl_CRANE_LOCATION_NOW_DZ;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label61;
        /// <summary>
        /// Dy2 Gap 라벨
        /// </summary>
        private System.Windows.Forms.Label lbl_Lazer_Dy2;
        private System.Windows.Forms.Label label39;

        #region 변수초기화
        /// <summary>
        /// 로그내용
        /// </summary>
        private string strLogMsg = "";
        /// <summary>
        /// 크레인 번호
        /// </summary>
        private string strCraneNo = "";
        /// <summary>
        /// 크레인 명
        /// </summary>
        private string strCraneName = "";
        /// <summary>
        /// 지시내용 라벨
        /// </summary>
        private System.Windows.Forms.Label[] lblJisi = new System.Windows.Forms.Label[CONSTJISICNT];
        /// <summary>
        /// LASER 라벨
        /// </summary>
        private System.Windows.Forms.Label[] lblLaser = new System.Windows.Forms.Label[24];
        /// <summary>
        /// 콘트롤 키
        /// </summary>
        private System.Windows.Forms.Button[] btnKey = new System.Windows.Forms.Button[CONSTKEYCNT];
        /// <summary>
        /// 인터락 라벨
        /// </summary>
        private System.Windows.Forms.Label[][] lblIL = new System.Windows.Forms.Label[CONSTILCNT][];
        /// <summary>
        /// 지시내용 비교용 OLD String
        /// </summary>
        private string oldMsg = "";
        /// <summary>
        /// 지시내용 비교용 NEW String
        /// </summary>
        private string newMsg = "";
        private string m_Str_Old_Plc_Send_Id = "";
        /// <summary>
        /// Mode 체크 OLD
        /// </summary>
        private string old_mode = "";
        /// <summary>
        /// 크레인 상태가 IDLE으로 변경되는 시간
        /// </summary>
        private string OHC_CR_INDI_DT = "";
        /// <summary>
        /// 권상인터락이 끝나는 시간
        /// </summary>
        private string OHC_UP_LOC_MOVE_ST_DT = "";
        /// <summary>
        /// 권상인터락이 시작되는 시간
        /// </summary>
        private string OHC_UP_LOC_MOVE_ED_DT = "";
        /// <summary>
        /// 권하인터락이 끝나는 시간
        /// </summary>
        private string OHC_DOWN_LOC_MOVE_ST_DT = "";
        /// <summary>
        /// 권하인터락이 시작되는 시간
        /// </summary>
        private string OHC_DOWN_LOC_MOVE_ED_DT = "";
        /// <summary>
        /// 이전  작업지시 결과위치
        /// </summary>
        private string BeforeDnJob = "      ";
        #endregion

        /// <summary>
        /// 크레인 현재 상태정보
        /// </summary>
        private CraneDisp crDisp;
        /// <summary>
        /// 타겟 위치 좌표
        /// </summary>
        private LocationDisp targetCr;
        /// <summary>
        /// 왼쪽 크레인
        /// </summary>
        private ImpactCrane iCr1;
        /// <summary>
        /// 우측 크레인
        /// </summary>
        private ImpactCrane iCr2;

        /// <summary>
        /// 채널 1번 라디오용 데이터 소켓
        /// HMI 에서 LASER 장비의 RESPONSE 수신을 위해 TCP/IP를 생성
        /// </summary>
        public DxPort GxSs = new DxPort();
        /// <summary>
        /// 채널 2번 라디오용 데이터 소켓
        /// HMI 에서 LASER 장비의 RESPONSE 수신을 위해 TCP/IP를 생성
        /// </summary>
        public DyPort GySs = new DyPort();
        /// <summary>
        /// 채널 3번 라디오용 데이터 소켓
        /// HMI 에서 LASER 장비의 RESPONSE 수신을 위해 TCP/IP를 생성
        /// </summary>
        public DzPort GzSs = new DzPort();
        /// <summary>
        /// 채널 2번 라디오용 데이터 소켓 TWIN
        /// HMI 에서 LASER 장비의 RESPONSE 수신을 위해 TCP/IP를 생성
        /// </summary>
        public DyPort2 GySs2 = new DyPort2();
        /// <summary>
        /// 채널 4번 라디오용 데이터 소켓 DZ2
        /// HMI 에서 LASER 장비의 RESPONSE 수신을 위해 TCP/IP를 생성
        /// </summary>
        public DzPort2 GzSs2 = new DzPort2();
        /// <summary>
        /// LoadCell 데이터 소켓
        /// </summary>
        public LoadCellPort Glss = new LoadCellPort();
        /// <summary>
        /// 판 야적장(중앙)데이터 소켓
        /// HMI 에서 SERVER 장비의 TCP/IP 소켓 생성
        /// </summary>
        public IChatPeer SerSs = new TcpYard();
        /// <summary>
        /// 판 야적장(중앙)데이터 높이연동
        /// PCL  Height 송/수신을 위한 TCP/IP 소켓 생성
        /// </summary>
        public IChatPeer PlcSs = new PlcPort();
        /// <summary>
        /// PLC 충돌방시
        /// </summary>
        public IChatPeer PlcCDSs = new PlcCollisionDetection();

        #region 생성자
        /// <summary>
        /// 메인 화면 생성자
        /// </summary>
        public HmiScreen()
        {
            // InitializeComponent must run before the event handlers are added, because the
            // handlers update controls that it creates.
            InitializeComponent();
            // TCP/IP 데이터 수신 delegate 선언(TcpRecv 메서드)
            EventTrans.transTcpHmi += new TransEventHandler(TcpRecv);
            // 1번라디오 이벤트 관련 선언
            EventTrans.transDxHmi += new TransEventHandler(DxRecv);
            // 5번 데이터 수신 delegate 선언(PlcRecv 메서드)
            EventTrans.transPlcHmi += new TransEventHandler(PlcRecv);
            // 6번 데이터 수신 delegate 선언(PlcCDRecv 메서드)
            EventTrans.transPlcCDHmi += new TransEventHandler(PlcCDRecv);
        }
        #endregion

        #region Text_Color
        /// <summary>
        /// dsplay Text color set
        /// </summary>
        /// <param name="color">color</param>
        private void Text_Color(Color color)
        {
            // lblJisi is filled by ControlCreate during Load; calling this earlier throws on the
            // null entries.
            foreach (Label lbljsi in lblJisi)
            {
                lbljsi.ForeColor = color;
            }
        }
        #endregion

        #region HmiScreen_Load
        /// <summary>
        /// 메인 화면 로드
        /// </summary>
        /// <param name="sender">오브젝트</param>
        /// <param name="e">이벤트</param>
        private void HmiScreen_Load(object sender, EventArgs e)
        {
            try
            {
                //# 상단 Text
                this.Text = "후판제품 차상국 Ver121217";

                #region 장비 초기정보 요구
                //# 초기정보 1번 패킷 설정(80 byte)
                Req_Init_Info();
                #endregion 
                #region SERVER TCP/IP 통신연결
                //# SERVER TCP/IP 통신연결
                SerSs.Start(strServerIP, intServerPort);
                #endregion
                #region DX_LASER TCP/IP 통신연결
                //# DX_LASER TCP/IP 통신연결
                GxSs.Start(strGateWayIP, intDxPort);
                #endregion
                #region DY_LASER TCP/IP 통신연결
                //# DY_LASER TCP/IP 통신연결
                GySs.Start(strGateWayIP, intDyPort);
                #endregion
                #region DZ_LASER TCP/IP 통신연결
                if (intDzPort != 0)
                {
                    //# DZ_LASER TCP/IP 통신연결
                    GzSs.Start(strGateWayIP, intDzPort);
                }
                #endregion
                #region DY_LASER TCP/IP 통신연결 연결
                // Port 0 means no second DY gauge is fitted; its button is kept but shown grey as
                // SPARE.
                if (intDyPort2 != 0)
                {
                    //# DY_LASER 2 TCP/IP 통신연결 연결
                    GySs2.Start(strGateWayIP, intDyPort2);
                }
                else
                {
                    btnDYLASER_INFO2.Text = "SPARE";
                    btnDYLASER_INFO2.BackColor = Color.LightGray;
                }
                #endregion
                #region DZ 메지버 TCP/IP 통신연결 연결
                // With no second DZ gauge the button is disabled as well as greyed, unlike the DY2
                // spare button.
                if (intDzPort2 != 0)
                {
                    //# DZ 메지버 TCP/IP 통신연결 연결
                    GzSs2.Start(strGateWayIP, intDzPort2);
                }
                else
                {
                    btnDZLASER_INFO2.Text = "SPARE";
                    btnDZLASER_INFO2.BackColor = Color.LightGray;
                    btnDZLASER_INFO2.Enabled = false;
                }
                #endregion
                #region Load Cell TCP/IP 통신 연결
                // Port 0 skips the load cell connection without changing the display.
                if (intLoadCellPort != 0)
                {
                    //# Load Cell TCP/IP 통신 연결
                    Glss.Start(strGateWayIP, intLoadCellPort);
                }
                #endregion
                #region CEMENT 상부 TACT PLC TCP/IP 통신 연결
                //# CEMENT 상부 TACT PLC TCP/IP 통신 연결
                if (initIn.GW_HEIGHT_PLC == "1")
                {
                    PlcSs.Start(strPlcIP, intPlcPort);
                }
                #endregion
                #region 상부 충돌방지 PLC TCP/IP 통신 연결
                //# 상부 충돌방지 PLC TCP/IP 통신 연결
                if (intPlcCDPort != 0)
                {
                    // If there is no collision PLC port, all four collision controls are hidden so
                    // no command can be sent.
                    PlcCDSs.Start(strPlcCDIP, intPlcCDPort);
                }
                else
                {
                    btnPLCCD.Visible = false;
                    btnPLCCDState.Visible = false;
                    btnPLCCDCommand.Visible = false;
                    btnModPLCCD.Visible = false;
                }
                #endregion

                //# 프로그램 시작 로그 저장
                log.LogWrite(TASK, this.Text + "프로그램 시작");

                //# 크레인 번호 전역변수에 설정
                Common.strCraneNo = initIn.CR_NAME;
                // The tong margins and width limits are fixed here in mm, e.g. width under 600 is
                // one class and over 2090 another; they are not read from the ini file.
                intMaxTong = 0;
                intMinTong = 245;
                intMaxwidth = 2090;
                intMinwidth = 600;
                intVision = 225;

                #region Display 생성 및 초기화 설정
                //# Display ControlCreate
                ControlCreate();
                //# Data 초기화
                Initialize();

                //# 크레인 좌표객체 생성
                targetCr = new LocationDisp(pnlCrane, imageList2);
                //# 왼쪽 임팩트 크레인 객체 생성
                iCr1 = new ImpactCrane(pnlCrane);
                //# 오른쪽 임팩트 크레인 객체 생성
                iCr2 = new ImpactCrane(pnlCrane);
                //# 좌표 컨트롤 패널에 좌표 컨트롤 생성
                targetCr.CreateControl();
                //# 변수값에 따른 임팩트 크레인 초기값 설정
                iCr1.CraneCreate(0);
                // The second crane is created at offset 712, presumably the right side of
                // pnlCrane; both cranes start hidden until their data arrives.
                iCr2.CraneCreate(712);
                //# 변수값에 따른 임팩트 크레인 위치 및 크기 조정
                iCr1.CraneVisible(false);
                iCr2.CraneVisible(false);
                //# 크레인 위치정보 초기값
                crDisp = new CraneDisp(pnlCrane, imageList2);
                #endregion

                #region 현재 HMI 상태 요구
                // This status request goes out after SerSs.Start; if the connection is not up yet,
                // it depends on TcpSend whether the request is lost.
                request.TcClear();
                // Argument 5 selects which kind of request JisiTcEdit builds.
                JisiTcEdit(5);
                TcpSend(request.TcEdit());
                #endregion

                #region Display Timer 설정
                // Timers start last so that their handlers never run before the controls, crDisp
                // and targetCr exist.
                timer1.Interval = 500;
                timer1.Enabled = true;

                timer2.Interval = 200;  //# 화면 Sleep 시간
                timer2.Enabled = true;

                timer3.Interval = 3000;  //# 수신 Timeout 시간
                // The receive timeout timer starts disabled and is armed elsewhere, only while a
                // reply is awaited.
                timer3.Enabled = false;

                timer4.Interval = 1500; //# 로드셀 로우값 Sleep 시간
                timer4.Enabled = true;
                #endregion
            }
            catch (Exception ex)
            {
                // An exception anywhere in Load is only logged; the form still opens, possibly
                // with some sockets or controls never set up.
                strLogMsg = "메인 폼 로드()메서드 Exception Message[" + ex.Message.ToString() + "] ";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }
        #endregion

        #region Initialize, 데이터 초기화
        /// <summary>
        /// 데이터 전체 초기화
        /// </summary>
        private void Initialize()
        {
            #region 서버수신/송신 테이블 Clear
            // Received structures are cleared first, then send buffers, then DataClear, which
            // resets the display data built from them.
            jisi.TcClear();
            Init.TcClear();
            info.TcClear();
            stat.TcClear();
            #endregion
            #region 서버송신 테이블 Clear
            pick.TcClear();
            put.TcClear();
            request.TcClear();
            fault.TcClear();
            mode.TcClear();
            crposi.TcClear();
            onoff.TcClear();
            tcstop.TcClear();
            auto.TcClear();
            trouble.TcClear();
            #endregion
            DataClear();
        }
        #endregion

        #region HmiScreen_FormClosed
        /// <summary>
        /// 메인 폼 종료
        /// </summary>
        /// <param name="sender">오브젝트</param>
        /// <param name="e">이벤트</param>
        private void HmiScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                #region Close System Connection Session
                // The server link is stopped first; a stopped link does not reconnect.
                SerSs.Stop();  //서버 통신 종료
                GxSs.Stop();   //DX LASER 통신종료
                GySs.Stop();   //DY LASER 통신종료
                // Every link is stopped, up or retrying; DY2, DZ2 and the load cell when Load opened them.
                GzSs.Stop();   //DZ LASER 통신종료
                if (intDyPort2 != 0) GySs2.Stop();         //DY2 LASER 통신종료
                if (intDzPort2 != 0) GzSs2.Stop();         //DZ2 LASER 통신종료
                if (intLoadCellPort != 0) Glss.Stop();     //Load Cell 통신종료
                //# PLC 통신종료
                PlcSs.Stop();
                //# 충돌방지 PLC 통신 종료
                PlcCDSs.Stop();
                #endregion
            }
            catch (Exception ex)
            {
                strLogMsg = "메인 폼 종료()메서드 Exception Message[" + ex.Message.ToString() + "] ";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }
        #endregion

        #region TcpRecv
        /// <summary>
        /// 소켓에서 데이타를 수신 받을때 발생하는 이벤트
        /// </summary>
        /// <param name="args">TransEventArgs</param>
        public unsafe void TcpRecv(TransEventArgs args)
        {
            string headerid, logMsg;
            MethodInvoker mi = null;
            MethodInvoker mi_init = null;
            MethodInvoker mi_inf = null;
            try
            {
                // Substring(0, 7) throws for a message shorter than 7 characters; the catch at the
                // end logs it and nothing else in this handler runs.
                headerid = args.TransMsg.Substring(0, 7).Trim();
                logMsg = "[" + string.Format("{0:yyyyMMdd HH:mm:ss}", DateTime.Now)
                    + "] [" + args.TransMsg + "]";

                // YPPCS marks a frame from the server and YPPCR one sent to it; anything else is
                // still run through both switches below, where an unknown header simply matches no
                // case.
                if (args.TransMsg.Substring(0, 5).Equals("YPPCS"))
                {
                    #region YPP -> CLM Request INFO msg : 수신>>>
                    logMsg = "TCP수신 [" + logMsg;
                    #endregion
                }
                else if (args.TransMsg.Substring(0, 5).Equals("YPPCR"))
                {
                    #region CLM -> YPP Send INFO msg : 송신<<<
                    logMsg = "TCP송신 [" + logMsg;
                    #endregion
                }
                else
                {
                    logMsg = "정의되지않은 메세지 수신 [" + logMsg;
                }

                #region 서버수신 헤더조회(1)
                // The first switch only copies raw bytes into the Tc structures; the second switch
                // turns them into edit objects and updates the screen, so the copy must come
                // first.
                switch (headerid)
                {
                    #region "YPPCS01" 서버수신 작업지시(jisi.strSystem = "J"; jisi.strSEND_ID = "YPPCS01";)
                    case "YPPCS01":
                        {
                            #region 서버수신
                            // The length check must come before the fixed block; PtrToStructure
                            // copies Marshal.SizeOf bytes from the pinned array and a shorter
                            // frame would make it read past the end.
                            CheckRecvLength(args.TransByte, tcJisi);
                            fixed (byte* pSbTmp = args.TransByte)
                            {
                                // The pointer is valid only inside the fixed block, because the
                                // array is pinned just there; the copy into tcJisi must finish
                                // before the block ends.
                                Marshal.PtrToStructure((IntPtr)pSbTmp, tcJisi);
                            }
                            #endregion
                        }
                        break;
                    #endregion
                    #region "YPPCS02" 서버수신 초기정보(init.strSystem = "J"; init.strSEND_ID = "YPPCS02";)
                    case "YPPCS02":
                        {
                            #region Make Report Logic : 정보수신이벤트 파일에 Log남김
                            // Event codes 1002 and 1003 are written to the event log before the
                            // length check, so a frame that is rejected as too short is still
                            // logged as received.
                            log.EventMsg("1002");
                            #endregion 
                            #region 이벤트 메세지 전역변수 설정
                            msgSet(Common.EventMsg1, "S");
                            #endregion 
                            #region 서버수신 초기정보
                            CheckRecvLength(args.TransByte, tcInit);
                            fixed (byte* pTmp = args.TransByte)
                            {
                                Marshal.PtrToStructure((IntPtr)pTmp, tcInit);
                            }
                            #endregion
                        }
                        break;
                    #endregion
                    #region "YPPCS03" 서버수신 작업실적(info.strSystem = "J"; info.strSEND_ID = "YPPCS03";)
                    case "YPPCS03":
                        {
                            #region Make Report Logic : 정보수신이벤트 파일에 Log남김
                            log.EventMsg("1003");
                            #endregion
                            #region 이벤트 메세지 전역변수 설정
                            msgSet(Common.EventMsg1, "S");
                            #endregion
                            #region 서버수신 작업실적
                            CheckRecvLength(args.TransByte, tcInfo);
                            fixed (byte* pTmp = args.TransByte)
                            {
                                Marshal.PtrToStructure((IntPtr)pTmp, tcInfo);
                            }
                            #endregion
                        }
                        break;
                    #endregion
                    #region "YPPCS04" 서버수신 상태응답
                    // A status reply is accepted but ignored here; it takes no part in the second
                    // switch.
                    case "YPPCS04":
                        {
                            //#### 수신시 별다른 처리 없음
                        }
                        break;
                    #endregion
                    #region default
                    default:
                        break;
                    #endregion
                }
                #endregion

                #region 서버수신 헤더조회(2)
                switch (headerid)
                {
                    case "YPPCS01":
                        {
                            // jisi is cleared before TcEdit so fields missing from this order
                            // cannot carry over from the previous one.
                            jisi.TcClear();
                            jisi.TcEdit(tcJisi);

                            #region jisi.strSystem = "D" : 작업 취소수신 : 20110902
                            // A cancel ("D") must be checked before the OP_TP switch; it returns
                            // at once, so no interlock flag or PLC height request is raised for a
                            // cancelled order.
                            if (jisi.strSystem == "D")
                            {
                                Common.strJobState = "wait";
                                DataClear();
                                #region COMMENT
                                msgSet("요청(수신)받은 작업이 취소 되었습니다", "S");
                                #endregion
                                #region 작업지시서 INFO 영역 정보 Clear
                                ClearVarList();
                                #endregion
                                #region 판정보 Wait 로 변경
                                vs.VoiceOutPut(4);
                                #endregion
                                return;
                            }
                            #endregion

                            switch (jisi.strOP_TP)
                            {
                                // Wait ("W") is handled the same as pick-up, so the job state
                                // becomes "up" and the pick-up zone interlock is set.
                                case "W":   // 대기
                                case "1":   // 피크업
                                    {
                                        #region 전역변수 Common.strJobState = "up" 로 설정
                                        Common.strJobState = "up";
                                        #endregion
                                        #region Make Report Logic : 정보수신이벤트 파일에 Log남김
                                        log.EventMsg("1000");
                                        #endregion
                                        #region 이벤트 메세지 전역변수 설정
                                        msgSet(Common.EventMsg1, "S");
                                        #endregion
                                        #region LINE에 Interlock 데이터 설정
                                        // SeekMachineZone returns -1 when the location is not a
                                        // machine zone; for a plain yard slot no interlock entry
                                        // is flagged.
                                        int zone_index = SeekMachineZone(jisi.strUP_LOAD_LOC);
                                        if (zone_index != -1)
                                        {
                                            // intILBool has 10 entries, so any zone index
                                            // SeekMachineZone returns must stay in 0..9 or this
                                            // write throws.
                                            intILBool[zone_index] = 1;
                                        }
                                        #endregion
                                        // A height request goes to the PLC only on pick-up and
                                        // only when GW_HEIGHT_PLC is "1", the same setting that
                                        // decides whether PlcSs is started at load.
                                        if (initIn.GW_HEIGHT_PLC == "1")
                                        {
                                            Plc.TcClear();
                                            TcSndPlcTcEdit();
                                            PlcSend(Plc.TcEdit());
                                            // This records PLC_ORDER_WREQ as the last request
                                            // sent, so a later PLC reply can be matched to it.
                                            m_Str_Old_Plc_Send_Id = "PLC_ORDER_WREQ";
                                        }
                                    }
                                    break;
                                case "2":   // 권하
                                case "3":   // 강제권하
                                    {
                                        #region 전역변수 Common.strJobState = "down" 로 설정
                                        Common.strJobState = "down";
                                        #endregion
                                        #region Make Report Logic : 정보수신이벤트 파일에 Log남김
                                        log.EventMsg("1001");
                                        #endregion 
                                        #region 이벤트 메세지 전역변수 설정
                                        msgSet(Common.EventMsg1, "S");
                                        #endregion
                                        #region LINE에 Interlock 데이터 설정
                                        int zone_index = SeekMachineZone(jisi.strDOWN_LOAD_LOC);
                                        if (zone_index != -1)
                                        {
                                            intILBool[zone_index] = 1;
                                        }
                                        #endregion
                                    }
                                    break;
                                // Cases "4", "C" and default all return, so the screen refresh and
                                // position reset below run only for "W", "1", "2" and "3".
                                case "4":   // 권하작업 완료
                                    {
                                        #region 전역변수 Common.strJobState = "wait" 로 설정
                                        Common.strJobState = "wait";
                                        #endregion
                                        DataClear();
                                        #region COMMENT
                                        msgSet("권하 작업완료 수신 받았습니다", "S");
                                        #endregion
                                        #region 작업지시서 INFO 영역 정보 Clear
                                        ClearVarList();
                                        #endregion
                                        return;
                                    }
                                case "C":   // 작업정보대기
                                    {
                                        #region 전역변수 Common.strJobState = "wait" 로 설정
                                        Common.strJobState = "wait";
                                        #endregion
                                        DataClear();
                                        #region COMMENT
                                        msgSet("작업정보 대기 수신 받았습니다", "S");
                                        #endregion
                                        #region 작업지시서 INFO 영역 정보 Clear
                                        ClearVarList();
                                        #endregion
                                        return;
                                    }
                                default:
                                    {
                                        #region COMMENT
                                        msgSet("정의되지 않은 작업진행 상태입니다", "S");
                                        #endregion
                                        return;
                                    }
                            }
                            // mi is a local that starts as null, so this check always builds a new
                            // delegate on each call.
                            if (mi == null)
                            {
                                mi = new MethodInvoker(() =>
                                {
                                    JisiDisp();
                                    DisplayCraneLocation();
                                    Set_LogicAddress_Color();
                                    CrStatDisp();
                                    SetIrState();
                                });
                            }
                            // Invoke moves the display work onto the UI thread because this
                            // handler runs on the socket's receive thread; Invoke blocks until the
                            // UI thread is done.
                            this.Invoke(mi);
                            // Counters and before-positions are reset only after the display
                            // update, so a new order starts with fresh positions.
                            intJisiCnt = 0;
                            intResultDx = 0;
                            intResultDy = 0;
                            Common.intBeforeDX = 0;
                            Common.intBeforeDY = 0;
                            //# 지수다이얼 온정보 초기세팅 
                            intTongOnOffDz = 99999;

                        }
                        break;
                    case "YPPCS02":
                        {
                            #region Clear
                            Init.TcClear();
                            #endregion
                            #region Edit
                            Init.TcEdit(tcInit);
                            #endregion
                            #region Display
                            if (mi_init == null)
                            {
                                mi_init = new MethodInvoker(() =>
                                {
                                    CraneInfoSet();
                                });
                            }
                            this.Invoke(mi_init);
                            #endregion
                            // The zone count comes from initIn (radio.ini), not from the received
                            // init data.
                            m_nYardZoneCount = initIn.ILNum;    //# 인터락 수
                            #region 크레인 초기정보 수신여부 : true 로 설정
                            // This flag is set only after CraneInfoSet has finished on the UI
                            // thread.
                            bCraneInitFlag = true;
                            #endregion
                        }
                        break;
                    case "YPPCS03":
                        {
                            #region Clear
                            info.TcClear();
                            #endregion
                            #region Edit
                            info.TcEdit(tcInfo);
                            #endregion
                            if (mi_inf == null)
                            {
                                // The whole result switch runs inside Invoke because it updates
                                // controls and shared job state; running it on the receive thread
                                // would touch controls from the wrong thread.
                                mi_inf = new MethodInvoker(() =>
                                {
                                    // 크레인 채널 상태 점검
                                    switch (info.strRESULT_CLS)
                                    {
                                        case "U":   //### 권상실적
                                            {
                                                // Result code "0000" means success; any other code
                                                // for a pick-up result leaves state and display
                                                // unchanged and shows no message.
                                                if (info.strRESULT_CD == "0000")
                                                {
                                                    #region 전역변수 Common.strJobState = "down" 로 설정
                                                    // After a successful pick-up the state moves
                                                    // straight to "down", and the set-down zone
                                                    // interlock is flagged below using the current
                                                    // order's DOWN_LOAD_LOC.
                                                    Common.strJobState = "down";
                                                    #endregion
                                                    #region Display
                                                    Set_LogicAddress_Color();
                                                    DisplayCraneLocation();
                                                    #endregion 
                                                    #region 이벤트 메세지 전역변수 설정
                                                    msgSet("권상실적 처리 정상처리 되었습니다", "S");
                                                    #endregion
                                                    #region 권상인터락이 시작되는 시간
                                                    // This stores the start time of the set-down move,
                                                    // taken when the pick-up result arrives.
                                                    OHC_DOWN_LOC_MOVE_ST_DT = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
                                                    #endregion
                                                    #region Pusher 상태 설정
                                                    SetIrState();
                                                    #endregion
                                                    #region 작업지시서 INFO 영역 정보 Clear
                                                    ClearVarList();
                                                    #endregion
                                                    #region 레이져로 계측된 Dx의 위치 설정
                                                    // The laser DX at the moment the result arrives
                                                    // becomes the reference position for checking this
                                                    // result.
                                                    intResultDx = Common.intDX;
                                                    #endregion
                                                    #region 작업실적 메세지 Voice로 들려줌
                                                    vs.VoiceOutPut(2);
                                                    #endregion
                                                    #region LINE에 Interlock 데이터 설정
                                                    int zone_index = SeekMachineZone(jisi.strDOWN_LOAD_LOC);
                                                    if (zone_index != -1)
                                                    {
                                                        intILBool[zone_index] = 1;
                                                    }
                                                    #endregion
                                                }
                                            }
                                            break;
                                        case "D":   //### 권하실적
                                            {
                                                if (info.strRESULT_CD == "0000")
                                                {
                                                    Common.strJobState = "wait";
                                                    DataClear();
                                                    #region COMMENT
                                                    msgSet("권하실적 처리 정상처리 되었습니다", "S");
                                                    #endregion
                                                    #region Pusher 상태 설정
                                                    SetIrState();
                                                    #endregion
                                                    #region 작업지시서 INFO 영역 정보 Clear
                                                    ClearVarList();
                                                    #endregion
                                                    // BeforeDnJob is kept as six spaces, never an empty
                                                    // string, so a missing location still has the same
                                                    // width as a real one.
                                                    BeforeDnJob = jisi.strDOWN_LOAD_LOC;
                                                    if (BeforeDnJob == "")
                                                    {
                                                        BeforeDnJob = "      ";
                                                    }
                                                    #region 레이져로 계측된 Dx의 위치 설정
                                                    intResultDx = Common.intDX;
                                                    #endregion
                                                    #region 작업실적 메세지 Voice로 들려줌
                                                    vs.VoiceOutPut(3);
                                                    #endregion
                                                }
                                            }
                                            break;
                                        // A forced set-down clears the job whatever its result
                                        // code, unlike "U" and "D", which need "0000".
                                        case "F":   //### 강제권하
                                            {
                                                #region 전역변수 Common.strJobState = "wait" 로 설정
                                                Common.strJobState = "wait";
                                                #endregion
                                                DataClear();
                                                #region COMMENT
                                                msgSet("강제 권하실적 처리 정상처리 되었습니다", "S");
                                                #endregion
                                                #region Pusher 상태 설정
                                                SetIrState();
                                                #endregion
                                                #region 작업지시서 INFO 영역 정보 Clear
                                                ClearVarList();
                                                #endregion
                                                #region 레이져로 계측된 Dx의 위치 설정
                                                intResultDx = Common.intDX;
                                                #endregion
                                                #region 작업실적 메세지 Voice로 들려줌
                                                vs.VoiceOutPut(3);
                                                #endregion
                                            }
                                            break;
                                        case "R":   //### 고장복구
                                            {
                                                // "R" toggles the fault state: if it is already "R"
                                                // it goes to "B" and the job is cleared; otherwise
                                                // it becomes "R". Two "R" results in a row therefore
                                                // end in "B".
                                                if (Common.strFault == "R")
                                                {
                                                    Common.strFault = "B";
                                                    Common.strJobState = "wait";
                                                    DataClear();
                                                    msgSet("크레인 고장 처리 되었습니다", "S");
                                                }
                                                else
                                                {
                                                    Common.strFault = "R";
                                                    msgSet("크레인 고장복구 처리 되었습니다", "S");
                                                }
                                            }
                                            break;
                                        case "M":   //### 운전모드변경
                                            {
                                                // "M" toggles between on-line "1" and off-line "2";
                                                // only going off-line clears the job, because an
                                                // off-line crane cannot keep a server job.
                                                if (Common.strMode == "1")
                                                {
                                                    Common.strMode = "2";
                                                    Common.strJobState = "wait";
                                                    DataClear();
                                                    msgSet("OFF-LINE 변경 처리 되었습니다", "S");
                                                }
                                                else
                                                {
                                                    Common.strMode = "1";
                                                    msgSet("ON-LINE 변경 처리 되었습니다", "S");
                                                }
                                            }
                                            break;
                                        case "J":   //### 작업정보대기
                                            {
                                                // Only result code "9999" puts the crane into
                                                // waiting; other codes for "J" are ignored.
                                                if (info.strRESULT_CD == "9999")
                                                {
                                                    #region 전역변수 Common.strJobState = "wait" 로 설정
                                                    Common.strJobState = "wait";
                                                    #endregion
                                                    DataClear();
                                                    #region COMMENT
                                                    msgSet("크레인 작업정보 대기상태로 변경 되었습니다", "S");
                                                    #endregion
                                                    #region 작업지시서 INFO 영역 정보 Clear
                                                    ClearVarList();
                                                    #endregion
                                                }
                                            }
                                            break;
                                        case "B":   //### 작업정보 대기
                                            {
                                                //#### 수신시 별다른 처리 없음
                                            }
                                            break;
                                        case "E":   //### 긴급정지
                                            {
                                                //#### 수신시 별다른 처리가 없음
                                            }
                                            break;
                                        default:
                                            {
                                                #region COMMENT
                                                msgSet("정의되지 않은 응답 메세지를 수신 하였습니다", "S");
                                                #endregion
                                            }
                                            break;
                                    }
                                });
                            }
                            this.Invoke(mi_inf);
                        }
                        break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Every parse, length and display error in this handler ends here; it is logged
                // with a stack trace and the message is dropped without a reply.
                strLogMsg = "화면수신이벤트 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        /// <summary>
        /// 수신 데이터 길이가 구조체 크기 이상인지 확인
        /// </summary>
        /// <param name="buffer">수신 데이터</param>
        /// <param name="structure">대상 구조체</param>
        private static void CheckRecvLength(byte[] buffer, object structure)
        {
            // Marshal.SizeOf on the instance gives the unmanaged size of its layout, so the check
            // compares the byte count against exactly what PtrToStructure will read.
            int size = Marshal.SizeOf(structure);
            // A null buffer and a short buffer fail the same way: both throw before any pinned
            // copy, so a truncated frame never gets copied into a structure.
            if (buffer == null || buffer.Length < size)
            {
                // The message carries received/expected byte counts, e.g. [60/80] for a 60-byte
                // frame against an 80-byte layout; it is caught and logged by the TcpRecv catch
                // block.
                throw new ArgumentException("수신 메세지 길이 부족 [" + (buffer == null ? 0 : buffer.Length) + "/" + size + "]");
            }
        }
        #endregion

        #region DxRecv
        /// <summary>
        /// Gateway DX Receive Event
        /// </summary>
        /// <param name="args">TransEventArgs</param>
        public void DxRecv(TransEventArgs args)
        {
        }
        #endregion
    }
}
