namespace CLTS
{
    partial class HmiScreen
    {
        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backpanel4 = new System.Windows.Forms.Panel();
            this.Local_Msg = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Sever_Msg = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.backpanel3 = new System.Windows.Forms.Panel();
            this.btn_FORCE_TAKE_DOWN = new System.Windows.Forms.Button();
            this.btn_REQ_FAULT = new System.Windows.Forms.Button();
            this.btn_REQ_ONOFFMODE = new System.Windows.Forms.Button();
            this.btn_REQ_JOB = new System.Windows.Forms.Button();
            this.btn_REQ_INIT = new System.Windows.Forms.Button();
            this.btn_TAKE_DOWN = new System.Windows.Forms.Button();
            this.btn_TAKE_UP = new System.Windows.Forms.Button();
            this.btn_FORCE_TAKE_UP = new System.Windows.Forms.Button();
            this.backpanel1 = new System.Windows.Forms.Panel();
            this.btnModAuto = new System.Windows.Forms.Button();
            this.btnFAULT_INFO = new System.Windows.Forms.Button();
            this.btnINIT_INFO = new System.Windows.Forms.Button();
            this.btnDZLASER_INFO = new System.Windows.Forms.Button();
            this.btnDYLASER_INFO = new System.Windows.Forms.Button();
            this.btnDXLASER_INFO = new System.Windows.Forms.Button();
            this.btnSERVER_INFO = new System.Windows.Forms.Button();
            this.btnONOFLINE_INFO = new System.Windows.Forms.Button();
            this.backpanel2 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTimer = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlCrane = new System.Windows.Forms.Panel();
            this.lbl_NOW_JOB_UP = new System.Windows.Forms.Label();
            this.lbl_NOW_JOB_NAME = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_NOW_JOB_DOWN = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_NOW_JOB_NUM = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_GAP_DX = new System.Windows.Forms.Label();
            this.lbl_Lazer_Gap = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_NOW_DX = new System.Windows.Forms.Label();
            this.lbl_Lazer_Now = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_TARGET_DX = new System.Windows.Forms.Label();
            this.lbl_Lazer_Target = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_GAP_DY = new System.Windows.Forms.Label();
            this.lbl_Lazer_Gbn = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_NOW_DY = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_TARGET_DY = new System.Windows.Forms.Label();
            this.lbl_Lazer_Dx = new System.Windows.Forms.Label();
            this.lbl_Lazer_Dy = new System.Windows.Forms.Label();
            this.lbl_IL_Sca = new System.Windows.Forms.Label();
            this.lbl_IL_Car = new System.Windows.Forms.Label();
            this.lbl_IL_Pick = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.btn_IL_Car = new System.Windows.Forms.Button();
            this.btn_IL_Sca = new System.Windows.Forms.Button();
            this.btn_IL_Pick = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPLC = new System.Windows.Forms.Button();
            this.lbl_Soft_LOCATION_NOW = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbl_Soft_LOCATION_TARGET = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_NOW_JOB_THICK = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblSheave1 = new System.Windows.Forms.Label();
            this.lblSheave2 = new System.Windows.Forms.Label();
            this.lblTongKey = new System.Windows.Forms.Label();
            this.lblTongMode = new System.Windows.Forms.Label();
            this.lblTongMode_State = new System.Windows.Forms.Label();
            this.lblMotor = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lbl_CARJOB_JISI_DATA = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lbl_CARJOB_INFO_NUM = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lbl_CARJOB_INFO_TERM = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO5 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO5_WEIGHT = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO5_WIDTH = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO5_LENGTH = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO5_THICK = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO4 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO4_WEIGHT = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO3_WEIGHT = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO4_WIDTH = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO3_WIDTH = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO3 = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO4_LENGTH = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO3_LENGTH = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO4_THICK = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO3_THICK = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO2 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO2_WEIGHT = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO1_WEIGHT = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO2_WIDTH = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO1_WIDTH = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO1 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO2_LENGTH = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO1_LENGTH = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO2_THICK = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO1_THICK = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbl_COIL_INFO_WEIGHT = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.lbl_NEXT_JOB_DOWN = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.lbl_NEXT_JOB_NumWeight = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.lbl_NEXT_JOB_NAME = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lbl_NEXT_JOB_UP = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnNO5_BGY_STOP = new System.Windows.Forms.Button();
            this.btnNO4_BGY_STOP = new System.Windows.Forms.Button();
            this.btnNO3_BGY_STOP = new System.Windows.Forms.Button();
            this.btnNO2_BGY_STOP = new System.Windows.Forms.Button();
            this.btnNO1_BGY_STOP = new System.Windows.Forms.Button();
            this.btnModCha = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.pnlPlc = new System.Windows.Forms.Panel();
            this.btnPLCCD = new System.Windows.Forms.Button();
            this.btnModPLCCD = new System.Windows.Forms.Button();
            this.btnPLCCDCommand = new System.Windows.Forms.Button();
            this.btnPLCCDState = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_OTHER_JOB_NO = new System.Windows.Forms.Label();
            this.lbl_OTHER_JOB_UP = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbl_OTHER_JOB_DOWN = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbl_OTHER_JOB_NO2 = new System.Windows.Forms.Label();
            this.lbl_OTHER_JOB_UP2 = new System.Windows.Forms.Label();
            this.lbl_OTHER_JOB_DOWN2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_CARJOB_INFO_GBN = new System.Windows.Forms.Label();
            this.lbl_NOW_JOB_LEN = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbl_NOW_JOB_THK = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.btnLOADCELL_INFO = new System.Windows.Forms.Button();
            this.btnDZLASER_INFO2 = new System.Windows.Forms.Button();
            this.btnDYLASER_INFO2 = new System.Windows.Forms.Button();
            this.lbl_TOP_MATL_NO = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl_TR_STOP_LOC = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO6 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO6_WEIGHT = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO6_WIDTH = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO6_LENGTH = new System.Windows.Forms.Label();
            this.lbl_SLAB_NO6_THICK = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbl_Lazer_Dz2 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_GAP_DZ2 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_NOW_DZ2 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_TARGET_DZ2 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_GAP_DY2 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_NOW_DY2 = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_TARGET_DY2 = new System.Windows.Forms.Label();
            this.lbl_Lazer_Dz = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_GAP_DZ = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_TARGET_DZ = new System.Windows.Forms.Label();
            this.lbl_CRANE_LOCATION_NOW_DZ = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.lbl_Lazer_Dy2 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.backpanel2.SuspendLayout();
            this.backpanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlPlc.SuspendLayout();
            this.panel4.SuspendLayout();
            this.backpanel3.SuspendLayout();
            this.backpanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // backpanel2
            // 
            this.backpanel2.BackColor = System.Drawing.Color.Navy;
            this.backpanel2.Controls.Add(this.lblTimer);
            this.backpanel2.Controls.Add(this.lblTitle);
            this.backpanel2.Location = new System.Drawing.Point(0, 0);
            this.backpanel2.Name = "backpanel2";
            this.backpanel2.Size = new System.Drawing.Size(1024, 36);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("굴림", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(10, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 30);
            this.lblTitle.Text = "후판 제품 Crane 차상국 화면";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimer
            // 
            this.lblTimer.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTimer.ForeColor = System.Drawing.Color.Yellow;
            this.lblTimer.Location = new System.Drawing.Point(620, 3);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(394, 30);
            this.lblTimer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTimer.DoubleClick += new System.EventHandler(this.lblTimer_DoubleClick);
            // 
            // backpanel1
            // 
            this.backpanel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.backpanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backpanel1.Controls.Add(this.btnPLCCDCommand);
            this.backpanel1.Controls.Add(this.btnPLCCDState);
            this.backpanel1.Controls.Add(this.btnFAULT_INFO);
            this.backpanel1.Controls.Add(this.btnINIT_INFO);
            this.backpanel1.Controls.Add(this.btnPLCCD);
            this.backpanel1.Controls.Add(this.btnPLC);
            this.backpanel1.Controls.Add(this.btnLOADCELL_INFO);
            this.backpanel1.Controls.Add(this.btnDZLASER_INFO2);
            this.backpanel1.Controls.Add(this.btnDZLASER_INFO);
            this.backpanel1.Controls.Add(this.btnDYLASER_INFO2);
            this.backpanel1.Controls.Add(this.btnDYLASER_INFO);
            this.backpanel1.Controls.Add(this.btnDXLASER_INFO);
            this.backpanel1.Controls.Add(this.btnSERVER_INFO);
            this.backpanel1.Controls.Add(this.btnONOFLINE_INFO);
            this.backpanel1.Controls.Add(this.label3);
            this.backpanel1.Location = new System.Drawing.Point(0, 36);
            this.backpanel1.Name = "backpanel1";
            this.backpanel1.Size = new System.Drawing.Size(1024, 36);
            // 
            // btnFAULT_INFO
            // 
            this.btnFAULT_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnFAULT_INFO.Location = new System.Drawing.Point(812, 2);
            this.btnFAULT_INFO.Name = "btnFAULT_INFO";
            this.btnFAULT_INFO.Size = new System.Drawing.Size(66, 30);
            this.btnFAULT_INFO.TabIndex = 0;
            this.btnFAULT_INFO.Text = "정상";
            // 
            // btnINIT_INFO
            // 
            this.btnINIT_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnINIT_INFO.Location = new System.Drawing.Point(744, 2);
            this.btnINIT_INFO.Name = "btnINIT_INFO";
            this.btnINIT_INFO.Size = new System.Drawing.Size(66, 30);
            this.btnINIT_INFO.TabIndex = 1;
            this.btnINIT_INFO.Text = "INIT";
            // 
            // btnDZLASER_INFO
            // 
            this.btnDZLASER_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnDZLASER_INFO.Location = new System.Drawing.Point(404, 2);
            this.btnDZLASER_INFO.Name = "btnDZLASER_INFO";
            this.btnDZLASER_INFO.Size = new System.Drawing.Size(66, 30);
            this.btnDZLASER_INFO.TabIndex = 2;
            this.btnDZLASER_INFO.Text = "DZ1";
            this.btnDZLASER_INFO.Click += new System.EventHandler(this.btnDZLASER_INFO_Click);
            // 
            // btnDYLASER_INFO
            // 
            this.btnDYLASER_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnDYLASER_INFO.Location = new System.Drawing.Point(268, 2);
            this.btnDYLASER_INFO.Name = "btnDYLASER_INFO";
            this.btnDYLASER_INFO.Size = new System.Drawing.Size(66, 30);
            this.btnDYLASER_INFO.TabIndex = 3;
            this.btnDYLASER_INFO.Text = "DY1";
            // 
            // btnDXLASER_INFO
            // 
            this.btnDXLASER_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnDXLASER_INFO.Location = new System.Drawing.Point(200, 2);
            this.btnDXLASER_INFO.Name = "btnDXLASER_INFO";
            this.btnDXLASER_INFO.Size = new System.Drawing.Size(66, 30);
            this.btnDXLASER_INFO.TabIndex = 4;
            this.btnDXLASER_INFO.Text = "DX";
            // 
            // btnSERVER_INFO
            // 
            this.btnSERVER_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnSERVER_INFO.Location = new System.Drawing.Point(132, 2);
            this.btnSERVER_INFO.Name = "btnSERVER_INFO";
            this.btnSERVER_INFO.Size = new System.Drawing.Size(66, 30);
            this.btnSERVER_INFO.TabIndex = 5;
            this.btnSERVER_INFO.Text = "서버";
            // 
            // btnONOFLINE_INFO
            // 
            this.btnONOFLINE_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnONOFLINE_INFO.Location = new System.Drawing.Point(64, 2);
            this.btnONOFLINE_INFO.Name = "btnONOFLINE_INFO";
            this.btnONOFLINE_INFO.Size = new System.Drawing.Size(66, 30);
            this.btnONOFLINE_INFO.TabIndex = 6;
            this.btnONOFLINE_INFO.Text = "ON LINE";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(2, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 30);
            this.label3.Text = "장애정보";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPLC
            // 
            this.btnPLC.BackColor = System.Drawing.Color.DarkOrange;
            this.btnPLC.Location = new System.Drawing.Point(608, 2);
            this.btnPLC.Name = "btnPLC";
            this.btnPLC.Size = new System.Drawing.Size(66, 30);
            this.btnPLC.TabIndex = 7;
            this.btnPLC.Text = "PLC";
            // 
            // btnPLCCD
            // 
            this.btnPLCCD.BackColor = System.Drawing.Color.DarkOrange;
            this.btnPLCCD.Location = new System.Drawing.Point(676, 2);
            this.btnPLCCD.Name = "btnPLCCD";
            this.btnPLCCD.Size = new System.Drawing.Size(66, 30);
            this.btnPLCCD.TabIndex = 8;
            this.btnPLCCD.Text = "충돌PLC";
            // 
            // btnPLCCDCommand
            // 
            this.btnPLCCDCommand.BackColor = System.Drawing.Color.LightGray;
            this.btnPLCCDCommand.Font = new System.Drawing.Font("굴림", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPLCCDCommand.Location = new System.Drawing.Point(948, 2);
            this.btnPLCCDCommand.Name = "btnPLCCDCommand";
            this.btnPLCCDCommand.Size = new System.Drawing.Size(72, 30);
            this.btnPLCCDCommand.TabIndex = 9;
            this.btnPLCCDCommand.Text = "제어 없음";
            // 
            // btnPLCCDState
            // 
            this.btnPLCCDState.BackColor = System.Drawing.Color.LightGray;
            this.btnPLCCDState.Location = new System.Drawing.Point(880, 2);
            this.btnPLCCDState.Name = "btnPLCCDState";
            this.btnPLCCDState.Size = new System.Drawing.Size(66, 30);
            this.btnPLCCDState.TabIndex = 10;
            this.btnPLCCDState.Text = "충돌방지";
            // 
            // btnLOADCELL_INFO
            // 
            this.btnLOADCELL_INFO.BackColor = System.Drawing.Color.DarkOrange;
            this.btnLOADCELL_INFO.Location = new System.Drawing.Point(540, 2);
            this.btnLOADCELL_INFO.Name = "btnLOADCELL_INFO";
            this.btnLOADCELL_INFO.Size = new System.Drawing.Size(66, 30);
            this.btnLOADCELL_INFO.TabIndex = 11;
            this.btnLOADCELL_INFO.Text = "로드셀";
            // 
            // btnDZLASER_INFO2
            // 
            this.btnDZLASER_INFO2.BackColor = System.Drawing.Color.DarkOrange;
            this.btnDZLASER_INFO2.Location = new System.Drawing.Point(472, 2);
            this.btnDZLASER_INFO2.Name = "btnDZLASER_INFO2";
            this.btnDZLASER_INFO2.Size = new System.Drawing.Size(66, 30);
            this.btnDZLASER_INFO2.TabIndex = 12;
            this.btnDZLASER_INFO2.Text = "DZ2";
            this.btnDZLASER_INFO2.Click += new System.EventHandler(this.btnDZLASER_INFO2_Click);
            // 
            // btnDYLASER_INFO2
            // 
            this.btnDYLASER_INFO2.BackColor = System.Drawing.Color.DarkOrange;
            this.btnDYLASER_INFO2.Location = new System.Drawing.Point(336, 2);
            this.btnDYLASER_INFO2.Name = "btnDYLASER_INFO2";
            this.btnDYLASER_INFO2.Size = new System.Drawing.Size(66, 30);
            this.btnDYLASER_INFO2.TabIndex = 13;
            this.btnDYLASER_INFO2.Text = "DY2";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lbl_CARJOB_INFO_TERM);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.lbl_CARJOB_JISI_DATA);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.lbl_CARJOB_INFO_NUM);
            this.panel2.Controls.Add(this.label29);
            this.panel2.Controls.Add(this.lbl_CARJOB_INFO_GBN);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.lbl_TOP_MATL_NO);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.lbl_TR_STOP_LOC);
            this.panel2.Controls.Add(this.label36);
            this.panel2.Controls.Add(this.lbl_COIL_INFO_WEIGHT);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.lbl_NOW_JOB_LEN);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.lbl_NOW_JOB_THK);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.lbl_NOW_JOB_THICK);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.lbl_NOW_JOB_DOWN);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.lbl_NOW_JOB_UP);
            this.panel2.Controls.Add(this.label54);
            this.panel2.Controls.Add(this.lbl_NOW_JOB_NUM);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lbl_NOW_JOB_NAME);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label30);
            this.panel2.Location = new System.Drawing.Point(0, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(508, 172);
            // 
            // lbl_NOW_JOB_UP
            // 
            this.lbl_NOW_JOB_UP.BackColor = System.Drawing.Color.White;
            this.lbl_NOW_JOB_UP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NOW_JOB_UP.Location = new System.Drawing.Point(84, 44);
            this.lbl_NOW_JOB_UP.Name = "lbl_NOW_JOB_UP";
            this.lbl_NOW_JOB_UP.Size = new System.Drawing.Size(168, 19);
            this.lbl_NOW_JOB_UP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NOW_JOB_NAME
            // 
            this.lbl_NOW_JOB_NAME.BackColor = System.Drawing.Color.White;
            this.lbl_NOW_JOB_NAME.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NOW_JOB_NAME.Location = new System.Drawing.Point(84, 23);
            this.lbl_NOW_JOB_NAME.Name = "lbl_NOW_JOB_NAME";
            this.lbl_NOW_JOB_NAME.Size = new System.Drawing.Size(168, 19);
            this.lbl_NOW_JOB_NAME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.SteelBlue;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(2, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 19);
            this.label10.Text = "판번호";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label10.Click += new System.EventHandler(this.label10_Click);
            // 
            // lbl_NOW_JOB_DOWN
            // 
            this.lbl_NOW_JOB_DOWN.BackColor = System.Drawing.Color.White;
            this.lbl_NOW_JOB_DOWN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NOW_JOB_DOWN.Location = new System.Drawing.Point(336, 44);
            this.lbl_NOW_JOB_DOWN.Name = "lbl_NOW_JOB_DOWN";
            this.lbl_NOW_JOB_DOWN.Size = new System.Drawing.Size(168, 19);
            this.lbl_NOW_JOB_DOWN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.SteelBlue;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(254, 44);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 19);
            this.label8.Text = "상하단";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NOW_JOB_NUM
            // 
            this.lbl_NOW_JOB_NUM.BackColor = System.Drawing.Color.White;
            this.lbl_NOW_JOB_NUM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NOW_JOB_NUM.Location = new System.Drawing.Point(336, 23);
            this.lbl_NOW_JOB_NUM.Name = "lbl_NOW_JOB_NUM";
            this.lbl_NOW_JOB_NUM.Size = new System.Drawing.Size(168, 19);
            this.lbl_NOW_JOB_NUM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.SteelBlue;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(254, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 19);
            this.label6.Text = "매수";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NOW_JOB_THICK
            // 
            this.lbl_NOW_JOB_THICK.BackColor = System.Drawing.Color.White;
            this.lbl_NOW_JOB_THICK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NOW_JOB_THICK.Location = new System.Drawing.Point(84, 65);
            this.lbl_NOW_JOB_THICK.Name = "lbl_NOW_JOB_THICK";
            this.lbl_NOW_JOB_THICK.Size = new System.Drawing.Size(168, 19);
            this.lbl_NOW_JOB_THICK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.SteelBlue;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(2, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 19);
            this.label7.Text = "두께";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.SteelBlue;
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(2, 149);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 19);
            this.label27.Text = "지시매수";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CARJOB_JISI_DATA
            // 
            this.lbl_CARJOB_JISI_DATA.BackColor = System.Drawing.Color.White;
            this.lbl_CARJOB_JISI_DATA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CARJOB_JISI_DATA.Location = new System.Drawing.Point(84, 149);
            this.lbl_CARJOB_JISI_DATA.Name = "lbl_CARJOB_JISI_DATA";
            this.lbl_CARJOB_JISI_DATA.Size = new System.Drawing.Size(168, 19);
            this.lbl_CARJOB_JISI_DATA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.SteelBlue;
            this.label29.ForeColor = System.Drawing.Color.White;
            this.label29.Location = new System.Drawing.Point(254, 128);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(80, 19);
            this.label29.Text = "차량번호";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Navy;
            this.label30.ForeColor = System.Drawing.Color.White;
            this.label30.Location = new System.Drawing.Point(2, 2);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(502, 19);
            this.label30.Text = "현재 작업";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CARJOB_INFO_NUM
            // 
            this.lbl_CARJOB_INFO_NUM.BackColor = System.Drawing.Color.White;
            this.lbl_CARJOB_INFO_NUM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CARJOB_INFO_NUM.Location = new System.Drawing.Point(336, 128);
            this.lbl_CARJOB_INFO_NUM.Name = "lbl_CARJOB_INFO_NUM";
            this.lbl_CARJOB_INFO_NUM.Size = new System.Drawing.Size(168, 19);
            this.lbl_CARJOB_INFO_NUM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.SteelBlue;
            this.label33.ForeColor = System.Drawing.Color.White;
            this.label33.Location = new System.Drawing.Point(254, 149);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(80, 19);
            this.label33.Text = "잔여매수";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CARJOB_INFO_TERM
            // 
            this.lbl_CARJOB_INFO_TERM.BackColor = System.Drawing.Color.White;
            this.lbl_CARJOB_INFO_TERM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CARJOB_INFO_TERM.Location = new System.Drawing.Point(336, 149);
            this.lbl_CARJOB_INFO_TERM.Name = "lbl_CARJOB_INFO_TERM";
            this.lbl_CARJOB_INFO_TERM.Size = new System.Drawing.Size(168, 19);
            this.lbl_CARJOB_INFO_TERM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_COIL_INFO_WEIGHT
            // 
            this.lbl_COIL_INFO_WEIGHT.BackColor = System.Drawing.Color.White;
            this.lbl_COIL_INFO_WEIGHT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_COIL_INFO_WEIGHT.Location = new System.Drawing.Point(336, 86);
            this.lbl_COIL_INFO_WEIGHT.Name = "lbl_COIL_INFO_WEIGHT";
            this.lbl_COIL_INFO_WEIGHT.Size = new System.Drawing.Size(168, 19);
            this.lbl_COIL_INFO_WEIGHT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.SteelBlue;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(254, 86);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 19);
            this.label12.Text = "코일무게";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.SteelBlue;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(2, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 19);
            this.label5.Text = "차량구분";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CARJOB_INFO_GBN
            // 
            this.lbl_CARJOB_INFO_GBN.BackColor = System.Drawing.Color.White;
            this.lbl_CARJOB_INFO_GBN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CARJOB_INFO_GBN.Location = new System.Drawing.Point(84, 128);
            this.lbl_CARJOB_INFO_GBN.Name = "lbl_CARJOB_INFO_GBN";
            this.lbl_CARJOB_INFO_GBN.Size = new System.Drawing.Size(168, 19);
            this.lbl_CARJOB_INFO_GBN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NOW_JOB_LEN
            // 
            this.lbl_NOW_JOB_LEN.BackColor = System.Drawing.Color.White;
            this.lbl_NOW_JOB_LEN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NOW_JOB_LEN.Location = new System.Drawing.Point(84, 86);
            this.lbl_NOW_JOB_LEN.Name = "lbl_NOW_JOB_LEN";
            this.lbl_NOW_JOB_LEN.Size = new System.Drawing.Size(168, 19);
            this.lbl_NOW_JOB_LEN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.SteelBlue;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(2, 86);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 19);
            this.label17.Text = "실중량";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NOW_JOB_THK
            // 
            this.lbl_NOW_JOB_THK.BackColor = System.Drawing.Color.White;
            this.lbl_NOW_JOB_THK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NOW_JOB_THK.Location = new System.Drawing.Point(336, 65);
            this.lbl_NOW_JOB_THK.Name = "lbl_NOW_JOB_THK";
            this.lbl_NOW_JOB_THK.Size = new System.Drawing.Size(168, 19);
            this.lbl_NOW_JOB_THK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.SteelBlue;
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(254, 65);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 19);
            this.label22.Text = "지시중량";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_TOP_MATL_NO
            // 
            this.lbl_TOP_MATL_NO.BackColor = System.Drawing.Color.White;
            this.lbl_TOP_MATL_NO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_TOP_MATL_NO.Location = new System.Drawing.Point(336, 107);
            this.lbl_TOP_MATL_NO.Name = "lbl_TOP_MATL_NO";
            this.lbl_TOP_MATL_NO.Size = new System.Drawing.Size(168, 19);
            this.lbl_TOP_MATL_NO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.SteelBlue;
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(254, 107);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 19);
            this.label21.Text = "자재번호";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_TR_STOP_LOC
            // 
            this.lbl_TR_STOP_LOC.BackColor = System.Drawing.Color.White;
            this.lbl_TR_STOP_LOC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_TR_STOP_LOC.Location = new System.Drawing.Point(84, 107);
            this.lbl_TR_STOP_LOC.Name = "lbl_TR_STOP_LOC";
            this.lbl_TR_STOP_LOC.Size = new System.Drawing.Size(168, 19);
            this.lbl_TR_STOP_LOC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.SteelBlue;
            this.label36.ForeColor = System.Drawing.Color.White;
            this.label36.Location = new System.Drawing.Point(2, 107);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(80, 19);
            this.label36.Text = "정지위치";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label54
            // 
            this.label54.BackColor = System.Drawing.Color.SteelBlue;
            this.label54.ForeColor = System.Drawing.Color.White;
            this.label54.Location = new System.Drawing.Point(2, 44);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(80, 19);
            this.label54.Text = "상상단";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lbl_OTHER_JOB_DOWN2);
            this.panel1.Controls.Add(this.lbl_OTHER_JOB_UP2);
            this.panel1.Controls.Add(this.lbl_OTHER_JOB_NO2);
            this.panel1.Controls.Add(this.lbl_OTHER_JOB_DOWN);
            this.panel1.Controls.Add(this.lbl_OTHER_JOB_UP);
            this.panel1.Controls.Add(this.lbl_OTHER_JOB_NO);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Location = new System.Drawing.Point(0, 246);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(508, 64);
            // 
            // lbl_OTHER_JOB_NO
            // 
            this.lbl_OTHER_JOB_NO.BackColor = System.Drawing.Color.White;
            this.lbl_OTHER_JOB_NO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_OTHER_JOB_NO.Location = new System.Drawing.Point(2, 21);
            this.lbl_OTHER_JOB_NO.Name = "lbl_OTHER_JOB_NO";
            this.lbl_OTHER_JOB_NO.Size = new System.Drawing.Size(166, 19);
            this.lbl_OTHER_JOB_NO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_OTHER_JOB_UP
            // 
            this.lbl_OTHER_JOB_UP.BackColor = System.Drawing.Color.White;
            this.lbl_OTHER_JOB_UP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_OTHER_JOB_UP.Location = new System.Drawing.Point(170, 21);
            this.lbl_OTHER_JOB_UP.Name = "lbl_OTHER_JOB_UP";
            this.lbl_OTHER_JOB_UP.Size = new System.Drawing.Size(166, 19);
            this.lbl_OTHER_JOB_UP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.SteelBlue;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(170, 1);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(166, 19);
            this.label13.Text = "상상단";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.SteelBlue;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(338, 1);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(166, 19);
            this.label14.Text = "상하단";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_OTHER_JOB_DOWN
            // 
            this.lbl_OTHER_JOB_DOWN.BackColor = System.Drawing.Color.White;
            this.lbl_OTHER_JOB_DOWN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_OTHER_JOB_DOWN.Location = new System.Drawing.Point(338, 21);
            this.lbl_OTHER_JOB_DOWN.Name = "lbl_OTHER_JOB_DOWN";
            this.lbl_OTHER_JOB_DOWN.Size = new System.Drawing.Size(166, 19);
            this.lbl_OTHER_JOB_DOWN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.SteelBlue;
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(2, 1);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(166, 19);
            this.label19.Text = "판번호";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_OTHER_JOB_NO2
            // 
            this.lbl_OTHER_JOB_NO2.BackColor = System.Drawing.Color.White;
            this.lbl_OTHER_JOB_NO2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_OTHER_JOB_NO2.Location = new System.Drawing.Point(2, 41);
            this.lbl_OTHER_JOB_NO2.Name = "lbl_OTHER_JOB_NO2";
            this.lbl_OTHER_JOB_NO2.Size = new System.Drawing.Size(166, 19);
            this.lbl_OTHER_JOB_NO2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_OTHER_JOB_UP2
            // 
            this.lbl_OTHER_JOB_UP2.BackColor = System.Drawing.Color.White;
            this.lbl_OTHER_JOB_UP2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_OTHER_JOB_UP2.Location = new System.Drawing.Point(170, 41);
            this.lbl_OTHER_JOB_UP2.Name = "lbl_OTHER_JOB_UP2";
            this.lbl_OTHER_JOB_UP2.Size = new System.Drawing.Size(166, 19);
            this.lbl_OTHER_JOB_UP2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_OTHER_JOB_DOWN2
            // 
            this.lbl_OTHER_JOB_DOWN2.BackColor = System.Drawing.Color.White;
            this.lbl_OTHER_JOB_DOWN2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_OTHER_JOB_DOWN2.Location = new System.Drawing.Point(338, 41);
            this.lbl_OTHER_JOB_DOWN2.Name = "lbl_OTHER_JOB_DOWN2";
            this.lbl_OTHER_JOB_DOWN2.Size = new System.Drawing.Size(166, 19);
            this.lbl_OTHER_JOB_DOWN2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lbl_NEXT_JOB_DOWN);
            this.panel3.Controls.Add(this.label60);
            this.panel3.Controls.Add(this.lbl_NEXT_JOB_UP);
            this.panel3.Controls.Add(this.label58);
            this.panel3.Controls.Add(this.lbl_NEXT_JOB_NumWeight);
            this.panel3.Controls.Add(this.label62);
            this.panel3.Controls.Add(this.lbl_NEXT_JOB_NAME);
            this.panel3.Controls.Add(this.label56);
            this.panel3.Controls.Add(this.lbl_SLAB_NO6_WEIGHT);
            this.panel3.Controls.Add(this.lbl_SLAB_NO6_LENGTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO6_WIDTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO6_THICK);
            this.panel3.Controls.Add(this.lbl_SLAB_NO6);
            this.panel3.Controls.Add(this.label24);
            this.panel3.Controls.Add(this.lbl_SLAB_NO5_WEIGHT);
            this.panel3.Controls.Add(this.lbl_SLAB_NO5_LENGTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO5_WIDTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO5_THICK);
            this.panel3.Controls.Add(this.lbl_SLAB_NO5);
            this.panel3.Controls.Add(this.label59);
            this.panel3.Controls.Add(this.lbl_SLAB_NO4_WEIGHT);
            this.panel3.Controls.Add(this.lbl_SLAB_NO4_LENGTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO4_WIDTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO4_THICK);
            this.panel3.Controls.Add(this.lbl_SLAB_NO4);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.lbl_SLAB_NO3_WEIGHT);
            this.panel3.Controls.Add(this.lbl_SLAB_NO3_LENGTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO3_WIDTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO3_THICK);
            this.panel3.Controls.Add(this.lbl_SLAB_NO3);
            this.panel3.Controls.Add(this.label55);
            this.panel3.Controls.Add(this.lbl_SLAB_NO2_WEIGHT);
            this.panel3.Controls.Add(this.lbl_SLAB_NO2_LENGTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO2_WIDTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO2_THICK);
            this.panel3.Controls.Add(this.lbl_SLAB_NO2);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.lbl_SLAB_NO1_WEIGHT);
            this.panel3.Controls.Add(this.lbl_SLAB_NO1_LENGTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO1_WIDTH);
            this.panel3.Controls.Add(this.lbl_SLAB_NO1_THICK);
            this.panel3.Controls.Add(this.lbl_SLAB_NO1);
            this.panel3.Controls.Add(this.label41);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.label73);
            this.panel3.Controls.Add(this.label32);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.label45);
            this.panel3.Controls.Add(this.label82);
            this.panel3.Location = new System.Drawing.Point(512, 72);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(510, 238);
            // 
            // lbl_SLAB_NO5
            // 
            this.lbl_SLAB_NO5.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO5.Location = new System.Drawing.Point(34, 122);
            this.lbl_SLAB_NO5.Name = "lbl_SLAB_NO5";
            this.lbl_SLAB_NO5.Size = new System.Drawing.Size(150, 22);
            this.lbl_SLAB_NO5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label59
            // 
            this.label59.BackColor = System.Drawing.Color.SteelBlue;
            this.label59.ForeColor = System.Drawing.Color.White;
            this.label59.Location = new System.Drawing.Point(2, 122);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(30, 22);
            this.label59.Text = "5";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO5_WEIGHT
            // 
            this.lbl_SLAB_NO5_WEIGHT.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO5_WEIGHT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO5_WEIGHT.Location = new System.Drawing.Point(424, 122);
            this.lbl_SLAB_NO5_WEIGHT.Name = "lbl_SLAB_NO5_WEIGHT";
            this.lbl_SLAB_NO5_WEIGHT.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO5_WEIGHT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO5_WIDTH
            // 
            this.lbl_SLAB_NO5_WIDTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO5_WIDTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO5_WIDTH.Location = new System.Drawing.Point(264, 122);
            this.lbl_SLAB_NO5_WIDTH.Name = "lbl_SLAB_NO5_WIDTH";
            this.lbl_SLAB_NO5_WIDTH.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO5_WIDTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO5_LENGTH
            // 
            this.lbl_SLAB_NO5_LENGTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO5_LENGTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO5_LENGTH.Location = new System.Drawing.Point(342, 122);
            this.lbl_SLAB_NO5_LENGTH.Name = "lbl_SLAB_NO5_LENGTH";
            this.lbl_SLAB_NO5_LENGTH.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO5_LENGTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO5_THICK
            // 
            this.lbl_SLAB_NO5_THICK.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO5_THICK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO5_THICK.Location = new System.Drawing.Point(186, 122);
            this.lbl_SLAB_NO5_THICK.Name = "lbl_SLAB_NO5_THICK";
            this.lbl_SLAB_NO5_THICK.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO5_THICK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO4
            // 
            this.lbl_SLAB_NO4.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO4.Location = new System.Drawing.Point(34, 98);
            this.lbl_SLAB_NO4.Name = "lbl_SLAB_NO4";
            this.lbl_SLAB_NO4.Size = new System.Drawing.Size(150, 22);
            this.lbl_SLAB_NO4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.SteelBlue;
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(2, 98);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(30, 22);
            this.label28.Text = "4";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO4_WEIGHT
            // 
            this.lbl_SLAB_NO4_WEIGHT.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO4_WEIGHT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO4_WEIGHT.Location = new System.Drawing.Point(424, 98);
            this.lbl_SLAB_NO4_WEIGHT.Name = "lbl_SLAB_NO4_WEIGHT";
            this.lbl_SLAB_NO4_WEIGHT.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO4_WEIGHT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO3_WEIGHT
            // 
            this.lbl_SLAB_NO3_WEIGHT.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO3_WEIGHT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO3_WEIGHT.Location = new System.Drawing.Point(424, 74);
            this.lbl_SLAB_NO3_WEIGHT.Name = "lbl_SLAB_NO3_WEIGHT";
            this.lbl_SLAB_NO3_WEIGHT.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO3_WEIGHT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO4_WIDTH
            // 
            this.lbl_SLAB_NO4_WIDTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO4_WIDTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO4_WIDTH.Location = new System.Drawing.Point(264, 98);
            this.lbl_SLAB_NO4_WIDTH.Name = "lbl_SLAB_NO4_WIDTH";
            this.lbl_SLAB_NO4_WIDTH.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO4_WIDTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO3_WIDTH
            // 
            this.lbl_SLAB_NO3_WIDTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO3_WIDTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO3_WIDTH.Location = new System.Drawing.Point(264, 74);
            this.lbl_SLAB_NO3_WIDTH.Name = "lbl_SLAB_NO3_WIDTH";
            this.lbl_SLAB_NO3_WIDTH.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO3_WIDTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO3
            // 
            this.lbl_SLAB_NO3.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO3.Location = new System.Drawing.Point(34, 74);
            this.lbl_SLAB_NO3.Name = "lbl_SLAB_NO3";
            this.lbl_SLAB_NO3.Size = new System.Drawing.Size(150, 22);
            this.lbl_SLAB_NO3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO4_LENGTH
            // 
            this.lbl_SLAB_NO4_LENGTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO4_LENGTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO4_LENGTH.Location = new System.Drawing.Point(342, 98);
            this.lbl_SLAB_NO4_LENGTH.Name = "lbl_SLAB_NO4_LENGTH";
            this.lbl_SLAB_NO4_LENGTH.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO4_LENGTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO3_LENGTH
            // 
            this.lbl_SLAB_NO3_LENGTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO3_LENGTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO3_LENGTH.Location = new System.Drawing.Point(342, 74);
            this.lbl_SLAB_NO3_LENGTH.Name = "lbl_SLAB_NO3_LENGTH";
            this.lbl_SLAB_NO3_LENGTH.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO3_LENGTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO4_THICK
            // 
            this.lbl_SLAB_NO4_THICK.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO4_THICK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO4_THICK.Location = new System.Drawing.Point(186, 98);
            this.lbl_SLAB_NO4_THICK.Name = "lbl_SLAB_NO4_THICK";
            this.lbl_SLAB_NO4_THICK.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO4_THICK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO3_THICK
            // 
            this.lbl_SLAB_NO3_THICK.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO3_THICK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO3_THICK.Location = new System.Drawing.Point(186, 74);
            this.lbl_SLAB_NO3_THICK.Name = "lbl_SLAB_NO3_THICK";
            this.lbl_SLAB_NO3_THICK.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO3_THICK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label55
            // 
            this.label55.BackColor = System.Drawing.Color.SteelBlue;
            this.label55.ForeColor = System.Drawing.Color.White;
            this.label55.Location = new System.Drawing.Point(2, 74);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(30, 22);
            this.label55.Text = "3";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO2
            // 
            this.lbl_SLAB_NO2.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO2.Location = new System.Drawing.Point(34, 50);
            this.lbl_SLAB_NO2.Name = "lbl_SLAB_NO2";
            this.lbl_SLAB_NO2.Size = new System.Drawing.Size(150, 22);
            this.lbl_SLAB_NO2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.SteelBlue;
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(2, 50);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(30, 22);
            this.label18.Text = "2";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO2_WEIGHT
            // 
            this.lbl_SLAB_NO2_WEIGHT.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO2_WEIGHT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO2_WEIGHT.Location = new System.Drawing.Point(424, 50);
            this.lbl_SLAB_NO2_WEIGHT.Name = "lbl_SLAB_NO2_WEIGHT";
            this.lbl_SLAB_NO2_WEIGHT.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO2_WEIGHT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO1_WEIGHT
            // 
            this.lbl_SLAB_NO1_WEIGHT.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO1_WEIGHT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO1_WEIGHT.Location = new System.Drawing.Point(424, 26);
            this.lbl_SLAB_NO1_WEIGHT.Name = "lbl_SLAB_NO1_WEIGHT";
            this.lbl_SLAB_NO1_WEIGHT.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO1_WEIGHT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.SteelBlue;
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point(264, 2);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(76, 22);
            this.label32.Text = "폭";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO2_WIDTH
            // 
            this.lbl_SLAB_NO2_WIDTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO2_WIDTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO2_WIDTH.Location = new System.Drawing.Point(264, 50);
            this.lbl_SLAB_NO2_WIDTH.Name = "lbl_SLAB_NO2_WIDTH";
            this.lbl_SLAB_NO2_WIDTH.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO2_WIDTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO1_WIDTH
            // 
            this.lbl_SLAB_NO1_WIDTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO1_WIDTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO1_WIDTH.Location = new System.Drawing.Point(264, 26);
            this.lbl_SLAB_NO1_WIDTH.Name = "lbl_SLAB_NO1_WIDTH";
            this.lbl_SLAB_NO1_WIDTH.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO1_WIDTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.SteelBlue;
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Location = new System.Drawing.Point(2, 26);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(30, 22);
            this.label41.Text = "1";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO1
            // 
            this.lbl_SLAB_NO1.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO1.Location = new System.Drawing.Point(34, 26);
            this.lbl_SLAB_NO1.Name = "lbl_SLAB_NO1";
            this.lbl_SLAB_NO1.Size = new System.Drawing.Size(150, 22);
            this.lbl_SLAB_NO1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.SteelBlue;
            this.label45.ForeColor = System.Drawing.Color.White;
            this.label45.Location = new System.Drawing.Point(34, 2);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(150, 22);
            this.label45.Text = "판번호";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label73
            // 
            this.label73.BackColor = System.Drawing.Color.SteelBlue;
            this.label73.ForeColor = System.Drawing.Color.White;
            this.label73.Location = new System.Drawing.Point(342, 2);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(80, 22);
            this.label73.Text = "길이";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO2_LENGTH
            // 
            this.lbl_SLAB_NO2_LENGTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO2_LENGTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO2_LENGTH.Location = new System.Drawing.Point(342, 50);
            this.lbl_SLAB_NO2_LENGTH.Name = "lbl_SLAB_NO2_LENGTH";
            this.lbl_SLAB_NO2_LENGTH.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO2_LENGTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO1_LENGTH
            // 
            this.lbl_SLAB_NO1_LENGTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO1_LENGTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO1_LENGTH.Location = new System.Drawing.Point(342, 26);
            this.lbl_SLAB_NO1_LENGTH.Name = "lbl_SLAB_NO1_LENGTH";
            this.lbl_SLAB_NO1_LENGTH.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO1_LENGTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.SteelBlue;
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(186, 2);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(76, 22);
            this.label20.Text = "두께";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO2_THICK
            // 
            this.lbl_SLAB_NO2_THICK.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO2_THICK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO2_THICK.Location = new System.Drawing.Point(186, 50);
            this.lbl_SLAB_NO2_THICK.Name = "lbl_SLAB_NO2_THICK";
            this.lbl_SLAB_NO2_THICK.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO2_THICK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO1_THICK
            // 
            this.lbl_SLAB_NO1_THICK.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO1_THICK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO1_THICK.Location = new System.Drawing.Point(186, 26);
            this.lbl_SLAB_NO1_THICK.Name = "lbl_SLAB_NO1_THICK";
            this.lbl_SLAB_NO1_THICK.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO1_THICK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.SteelBlue;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(424, 2);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 22);
            this.label16.Text = "중량";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label82
            // 
            this.label82.BackColor = System.Drawing.Color.SteelBlue;
            this.label82.ForeColor = System.Drawing.Color.White;
            this.label82.Location = new System.Drawing.Point(2, 2);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(30, 22);
            this.label82.Text = "No";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NEXT_JOB_DOWN
            // 
            this.lbl_NEXT_JOB_DOWN.BackColor = System.Drawing.Color.White;
            this.lbl_NEXT_JOB_DOWN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NEXT_JOB_DOWN.Location = new System.Drawing.Point(338, 202);
            this.lbl_NEXT_JOB_DOWN.Name = "lbl_NEXT_JOB_DOWN";
            this.lbl_NEXT_JOB_DOWN.Size = new System.Drawing.Size(166, 22);
            this.lbl_NEXT_JOB_DOWN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label60
            // 
            this.label60.BackColor = System.Drawing.Color.SlateGray;
            this.label60.ForeColor = System.Drawing.Color.White;
            this.label60.Location = new System.Drawing.Point(256, 202);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(80, 22);
            this.label60.Text = "다음상하단";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NEXT_JOB_NumWeight
            // 
            this.lbl_NEXT_JOB_NumWeight.BackColor = System.Drawing.Color.White;
            this.lbl_NEXT_JOB_NumWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NEXT_JOB_NumWeight.Location = new System.Drawing.Point(338, 176);
            this.lbl_NEXT_JOB_NumWeight.Name = "lbl_NEXT_JOB_NumWeight";
            this.lbl_NEXT_JOB_NumWeight.Size = new System.Drawing.Size(166, 22);
            this.lbl_NEXT_JOB_NumWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label62
            // 
            this.label62.BackColor = System.Drawing.Color.SlateGray;
            this.label62.ForeColor = System.Drawing.Color.White;
            this.label62.Location = new System.Drawing.Point(256, 176);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(80, 22);
            this.label62.Text = "매수/중량";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NEXT_JOB_NAME
            // 
            this.lbl_NEXT_JOB_NAME.BackColor = System.Drawing.Color.White;
            this.lbl_NEXT_JOB_NAME.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NEXT_JOB_NAME.Location = new System.Drawing.Point(84, 176);
            this.lbl_NEXT_JOB_NAME.Name = "lbl_NEXT_JOB_NAME";
            this.lbl_NEXT_JOB_NAME.Size = new System.Drawing.Size(170, 22);
            this.lbl_NEXT_JOB_NAME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.SlateGray;
            this.label56.ForeColor = System.Drawing.Color.White;
            this.label56.Location = new System.Drawing.Point(2, 176);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(80, 22);
            this.label56.Text = "다음판번호";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NEXT_JOB_UP
            // 
            this.lbl_NEXT_JOB_UP.BackColor = System.Drawing.Color.White;
            this.lbl_NEXT_JOB_UP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_NEXT_JOB_UP.Location = new System.Drawing.Point(84, 202);
            this.lbl_NEXT_JOB_UP.Name = "lbl_NEXT_JOB_UP";
            this.lbl_NEXT_JOB_UP.Size = new System.Drawing.Size(170, 22);
            this.lbl_NEXT_JOB_UP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label58
            // 
            this.label58.BackColor = System.Drawing.Color.SlateGray;
            this.label58.ForeColor = System.Drawing.Color.White;
            this.label58.Location = new System.Drawing.Point(2, 202);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(80, 22);
            this.label58.Text = "다음상상단";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO6
            // 
            this.lbl_SLAB_NO6.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO6.Location = new System.Drawing.Point(34, 146);
            this.lbl_SLAB_NO6.Name = "lbl_SLAB_NO6";
            this.lbl_SLAB_NO6.Size = new System.Drawing.Size(150, 22);
            this.lbl_SLAB_NO6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.SteelBlue;
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(2, 146);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(30, 22);
            this.label24.Text = "6";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO6_WEIGHT
            // 
            this.lbl_SLAB_NO6_WEIGHT.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO6_WEIGHT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO6_WEIGHT.Location = new System.Drawing.Point(424, 146);
            this.lbl_SLAB_NO6_WEIGHT.Name = "lbl_SLAB_NO6_WEIGHT";
            this.lbl_SLAB_NO6_WEIGHT.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO6_WEIGHT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO6_WIDTH
            // 
            this.lbl_SLAB_NO6_WIDTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO6_WIDTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO6_WIDTH.Location = new System.Drawing.Point(264, 146);
            this.lbl_SLAB_NO6_WIDTH.Name = "lbl_SLAB_NO6_WIDTH";
            this.lbl_SLAB_NO6_WIDTH.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO6_WIDTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO6_LENGTH
            // 
            this.lbl_SLAB_NO6_LENGTH.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO6_LENGTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO6_LENGTH.Location = new System.Drawing.Point(342, 146);
            this.lbl_SLAB_NO6_LENGTH.Name = "lbl_SLAB_NO6_LENGTH";
            this.lbl_SLAB_NO6_LENGTH.Size = new System.Drawing.Size(80, 22);
            this.lbl_SLAB_NO6_LENGTH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SLAB_NO6_THICK
            // 
            this.lbl_SLAB_NO6_THICK.BackColor = System.Drawing.Color.White;
            this.lbl_SLAB_NO6_THICK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SLAB_NO6_THICK.Location = new System.Drawing.Point(186, 146);
            this.lbl_SLAB_NO6_THICK.Name = "lbl_SLAB_NO6_THICK";
            this.lbl_SLAB_NO6_THICK.Size = new System.Drawing.Size(76, 22);
            this.lbl_SLAB_NO6_THICK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPlc
            // 
            this.pnlPlc.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlPlc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlc.Controls.Add(this.lbl_Soft_LOCATION_NOW);
            this.pnlPlc.Controls.Add(this.label15);
            this.pnlPlc.Controls.Add(this.lbl_Soft_LOCATION_TARGET);
            this.pnlPlc.Controls.Add(this.label11);
            this.pnlPlc.Controls.Add(this.lblTongKey);
            this.pnlPlc.Controls.Add(this.lblSheave2);
            this.pnlPlc.Controls.Add(this.lblSheave1);
            this.pnlPlc.Controls.Add(this.lblTongMode_State);
            this.pnlPlc.Controls.Add(this.lblMotor);
            this.pnlPlc.Controls.Add(this.lblTongMode);
            this.pnlPlc.Controls.Add(this.label57);
            this.pnlPlc.Location = new System.Drawing.Point(0, 312);
            this.pnlPlc.Name = "pnlPlc";
            this.pnlPlc.Size = new System.Drawing.Size(250, 198);
            // 
            // lbl_Soft_LOCATION_NOW
            // 
            this.lbl_Soft_LOCATION_NOW.BackColor = System.Drawing.Color.White;
            this.lbl_Soft_LOCATION_NOW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Soft_LOCATION_NOW.Location = new System.Drawing.Point(188, 162);
            this.lbl_Soft_LOCATION_NOW.Name = "lbl_Soft_LOCATION_NOW";
            this.lbl_Soft_LOCATION_NOW.Size = new System.Drawing.Size(58, 32);
            this.lbl_Soft_LOCATION_NOW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.SteelBlue;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(126, 162);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 32);
            this.label15.Text = "현재높이";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Soft_LOCATION_TARGET
            // 
            this.lbl_Soft_LOCATION_TARGET.BackColor = System.Drawing.Color.White;
            this.lbl_Soft_LOCATION_TARGET.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Soft_LOCATION_TARGET.Location = new System.Drawing.Point(64, 162);
            this.lbl_Soft_LOCATION_TARGET.Name = "lbl_Soft_LOCATION_TARGET";
            this.lbl_Soft_LOCATION_TARGET.Size = new System.Drawing.Size(58, 32);
            this.lbl_Soft_LOCATION_TARGET.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.SteelBlue;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(2, 162);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 32);
            this.label11.Text = "목표높이";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSheave1
            // 
            this.lblSheave1.BackColor = System.Drawing.Color.White;
            this.lblSheave1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSheave1.Location = new System.Drawing.Point(2, 94);
            this.lblSheave1.Name = "lblSheave1";
            this.lblSheave1.Size = new System.Drawing.Size(120, 32);
            this.lblSheave1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSheave2
            // 
            this.lblSheave2.BackColor = System.Drawing.Color.White;
            this.lblSheave2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSheave2.Location = new System.Drawing.Point(126, 94);
            this.lblSheave2.Name = "lblSheave2";
            this.lblSheave2.Size = new System.Drawing.Size(120, 32);
            this.lblSheave2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTongKey
            // 
            this.lblTongKey.BackColor = System.Drawing.Color.White;
            this.lblTongKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTongKey.Location = new System.Drawing.Point(2, 128);
            this.lblTongKey.Name = "lblTongKey";
            this.lblTongKey.Size = new System.Drawing.Size(244, 32);
            this.lblTongKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTongMode
            // 
            this.lblTongMode.BackColor = System.Drawing.Color.White;
            this.lblTongMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTongMode.Location = new System.Drawing.Point(2, 26);
            this.lblTongMode.Name = "lblTongMode";
            this.lblTongMode.Size = new System.Drawing.Size(120, 32);
            this.lblTongMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTongMode_State
            // 
            this.lblTongMode_State.BackColor = System.Drawing.Color.White;
            this.lblTongMode_State.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTongMode_State.Location = new System.Drawing.Point(2, 60);
            this.lblTongMode_State.Name = "lblTongMode_State";
            this.lblTongMode_State.Size = new System.Drawing.Size(244, 32);
            this.lblTongMode_State.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMotor
            // 
            this.lblMotor.BackColor = System.Drawing.Color.White;
            this.lblMotor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMotor.Location = new System.Drawing.Point(126, 26);
            this.lblMotor.Name = "lblMotor";
            this.lblMotor.Size = new System.Drawing.Size(120, 32);
            this.lblMotor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label57
            // 
            this.label57.BackColor = System.Drawing.Color.Navy;
            this.label57.ForeColor = System.Drawing.Color.White;
            this.label57.Location = new System.Drawing.Point(2, 2);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(244, 22);
            this.label57.Text = "집게 상태";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.btn_IL_Sca);
            this.panel4.Controls.Add(this.lbl_IL_Sca);
            this.panel4.Controls.Add(this.label75);
            this.panel4.Controls.Add(this.btn_IL_Car);
            this.panel4.Controls.Add(this.lbl_IL_Car);
            this.panel4.Controls.Add(this.label74);
            this.panel4.Controls.Add(this.btn_IL_Pick);
            this.panel4.Controls.Add(this.lbl_IL_Pick);
            this.panel4.Controls.Add(this.label81);
            this.panel4.Controls.Add(this.label61);
            this.panel4.Location = new System.Drawing.Point(254, 312);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(254, 198);
            // 
            // lbl_IL_Sca
            // 
            this.lbl_IL_Sca.BackColor = System.Drawing.Color.White;
            this.lbl_IL_Sca.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_IL_Sca.Location = new System.Drawing.Point(84, 110);
            this.lbl_IL_Sca.Name = "lbl_IL_Sca";
            this.lbl_IL_Sca.Size = new System.Drawing.Size(80, 34);
            this.lbl_IL_Sca.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_IL_Car
            // 
            this.lbl_IL_Car.BackColor = System.Drawing.Color.White;
            this.lbl_IL_Car.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_IL_Car.Location = new System.Drawing.Point(84, 70);
            this.lbl_IL_Car.Name = "lbl_IL_Car";
            this.lbl_IL_Car.Size = new System.Drawing.Size(80, 34);
            this.lbl_IL_Car.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_IL_Pick
            // 
            this.lbl_IL_Pick.BackColor = System.Drawing.Color.White;
            this.lbl_IL_Pick.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_IL_Pick.Location = new System.Drawing.Point(84, 30);
            this.lbl_IL_Pick.Name = "lbl_IL_Pick";
            this.lbl_IL_Pick.Size = new System.Drawing.Size(80, 34);
            this.lbl_IL_Pick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.BackColor = System.Drawing.Color.SteelBlue;
            this.label75.ForeColor = System.Drawing.Color.White;
            this.label75.Location = new System.Drawing.Point(2, 110);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(80, 34);
            this.label75.Text = "Interlock";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label74
            // 
            this.label74.BackColor = System.Drawing.Color.SteelBlue;
            this.label74.ForeColor = System.Drawing.Color.White;
            this.label74.Location = new System.Drawing.Point(2, 70);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(80, 34);
            this.label74.Text = "Carrier Job";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label81
            // 
            this.label81.BackColor = System.Drawing.Color.SteelBlue;
            this.label81.ForeColor = System.Drawing.Color.White;
            this.label81.Location = new System.Drawing.Point(2, 30);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(80, 34);
            this.label81.Text = "Pick Up";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_IL_Car
            // 
            this.btn_IL_Car.BackColor = System.Drawing.Color.LightBlue;
            this.btn_IL_Car.Location = new System.Drawing.Point(166, 70);
            this.btn_IL_Car.Name = "btn_IL_Car";
            this.btn_IL_Car.Size = new System.Drawing.Size(84, 34);
            this.btn_IL_Car.TabIndex = 0;
            this.btn_IL_Car.Text = "디파일러 I/L";
            // 
            // btn_IL_Sca
            // 
            this.btn_IL_Sca.BackColor = System.Drawing.Color.LightBlue;
            this.btn_IL_Sca.Location = new System.Drawing.Point(166, 110);
            this.btn_IL_Sca.Name = "btn_IL_Sca";
            this.btn_IL_Sca.Size = new System.Drawing.Size(84, 34);
            this.btn_IL_Sca.TabIndex = 1;
            this.btn_IL_Sca.Text = "스카핑";
            // 
            // btn_IL_Pick
            // 
            this.btn_IL_Pick.BackColor = System.Drawing.Color.LightBlue;
            this.btn_IL_Pick.Location = new System.Drawing.Point(166, 30);
            this.btn_IL_Pick.Name = "btn_IL_Pick";
            this.btn_IL_Pick.Size = new System.Drawing.Size(84, 34);
            this.btn_IL_Pick.TabIndex = 2;
            this.btn_IL_Pick.Text = "파일러 I/L";
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.Navy;
            this.label61.ForeColor = System.Drawing.Color.White;
            this.label61.Location = new System.Drawing.Point(2, 2);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(248, 22);
            this.label61.Text = "인터락";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCrane
            // 
            this.pnlCrane.BackColor = System.Drawing.Color.Black;
            this.pnlCrane.Location = new System.Drawing.Point(0, 514);
            this.pnlCrane.Name = "pnlCrane";
            this.pnlCrane.Size = new System.Drawing.Size(740, 148);
            // 
            // backpanel3
            // 
            this.backpanel3.BackColor = System.Drawing.Color.SteelBlue;
            this.backpanel3.Controls.Add(this.btnModPLCCD);
            this.backpanel3.Controls.Add(this.btnModAuto);
            this.backpanel3.Controls.Add(this.btnModCha);
            this.backpanel3.Controls.Add(this.btn_REQ_FAULT);
            this.backpanel3.Controls.Add(this.btn_REQ_ONOFFMODE);
            this.backpanel3.Controls.Add(this.btn_REQ_INIT);
            this.backpanel3.Controls.Add(this.btn_REQ_JOB);
            this.backpanel3.Controls.Add(this.btn_FORCE_TAKE_DOWN);
            this.backpanel3.Controls.Add(this.btn_FORCE_TAKE_UP);
            this.backpanel3.Controls.Add(this.btn_TAKE_DOWN);
            this.backpanel3.Controls.Add(this.btn_TAKE_UP);
            this.backpanel3.Location = new System.Drawing.Point(0, 664);
            this.backpanel3.Name = "backpanel3";
            this.backpanel3.Size = new System.Drawing.Size(1024, 48);
            // 
            // btn_FORCE_TAKE_DOWN
            // 
            this.btn_FORCE_TAKE_DOWN.BackColor = System.Drawing.Color.LightBlue;
            this.btn_FORCE_TAKE_DOWN.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_FORCE_TAKE_DOWN.Location = new System.Drawing.Point(281, 4);
            this.btn_FORCE_TAKE_DOWN.Name = "btn_FORCE_TAKE_DOWN";
            this.btn_FORCE_TAKE_DOWN.Size = new System.Drawing.Size(90, 40);
            this.btn_FORCE_TAKE_DOWN.TabIndex = 0;
            this.btn_FORCE_TAKE_DOWN.Text = "강제권하";
            // 
            // btn_REQ_FAULT
            // 
            this.btn_REQ_FAULT.BackColor = System.Drawing.Color.LightBlue;
            this.btn_REQ_FAULT.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_REQ_FAULT.Location = new System.Drawing.Point(653, 4);
            this.btn_REQ_FAULT.Name = "btn_REQ_FAULT";
            this.btn_REQ_FAULT.Size = new System.Drawing.Size(90, 40);
            this.btn_REQ_FAULT.TabIndex = 1;
            this.btn_REQ_FAULT.Text = "고장 등록";
            // 
            // btn_REQ_ONOFFMODE
            // 
            this.btn_REQ_ONOFFMODE.BackColor = System.Drawing.Color.LightBlue;
            this.btn_REQ_ONOFFMODE.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_REQ_ONOFFMODE.Location = new System.Drawing.Point(560, 4);
            this.btn_REQ_ONOFFMODE.Name = "btn_REQ_ONOFFMODE";
            this.btn_REQ_ONOFFMODE.Size = new System.Drawing.Size(90, 40);
            this.btn_REQ_ONOFFMODE.TabIndex = 2;
            this.btn_REQ_ONOFFMODE.Text = "모드변경";
            // 
            // btn_REQ_JOB
            // 
            this.btn_REQ_JOB.BackColor = System.Drawing.Color.LightBlue;
            this.btn_REQ_JOB.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_REQ_JOB.Location = new System.Drawing.Point(374, 4);
            this.btn_REQ_JOB.Name = "btn_REQ_JOB";
            this.btn_REQ_JOB.Size = new System.Drawing.Size(90, 40);
            this.btn_REQ_JOB.TabIndex = 3;
            this.btn_REQ_JOB.Text = "작업정보 요청";
            // 
            // btn_REQ_INIT
            // 
            this.btn_REQ_INIT.BackColor = System.Drawing.Color.LightBlue;
            this.btn_REQ_INIT.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_REQ_INIT.Location = new System.Drawing.Point(467, 4);
            this.btn_REQ_INIT.Name = "btn_REQ_INIT";
            this.btn_REQ_INIT.Size = new System.Drawing.Size(90, 40);
            this.btn_REQ_INIT.TabIndex = 4;
            this.btn_REQ_INIT.Text = "초기정보 요청";
            // 
            // btn_TAKE_DOWN
            // 
            this.btn_TAKE_DOWN.BackColor = System.Drawing.Color.LightBlue;
            this.btn_TAKE_DOWN.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_TAKE_DOWN.Location = new System.Drawing.Point(95, 4);
            this.btn_TAKE_DOWN.Name = "btn_TAKE_DOWN";
            this.btn_TAKE_DOWN.Size = new System.Drawing.Size(90, 40);
            this.btn_TAKE_DOWN.TabIndex = 5;
            this.btn_TAKE_DOWN.Text = "권하";
            // 
            // btn_TAKE_UP
            // 
            this.btn_TAKE_UP.BackColor = System.Drawing.Color.LightBlue;
            this.btn_TAKE_UP.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_TAKE_UP.Location = new System.Drawing.Point(2, 4);
            this.btn_TAKE_UP.Name = "btn_TAKE_UP";
            this.btn_TAKE_UP.Size = new System.Drawing.Size(90, 40);
            this.btn_TAKE_UP.TabIndex = 6;
            this.btn_TAKE_UP.Text = "권상";
            // 
            // btn_FORCE_TAKE_UP
            // 
            this.btn_FORCE_TAKE_UP.BackColor = System.Drawing.Color.LightBlue;
            this.btn_FORCE_TAKE_UP.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_FORCE_TAKE_UP.Location = new System.Drawing.Point(188, 4);
            this.btn_FORCE_TAKE_UP.Name = "btn_FORCE_TAKE_UP";
            this.btn_FORCE_TAKE_UP.Size = new System.Drawing.Size(90, 40);
            this.btn_FORCE_TAKE_UP.TabIndex = 7;
            this.btn_FORCE_TAKE_UP.Text = "강제권상";
            // 
            // btnModAuto
            // 
            this.btnModAuto.BackColor = System.Drawing.Color.LightBlue;
            this.btnModAuto.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnModAuto.Location = new System.Drawing.Point(839, 4);
            this.btnModAuto.Name = "btnModAuto";
            this.btnModAuto.Size = new System.Drawing.Size(90, 40);
            this.btnModAuto.TabIndex = 8;
            this.btnModAuto.Text = "AUTO모드";
            // 
            // btnModCha
            // 
            this.btnModCha.BackColor = System.Drawing.Color.LightBlue;
            this.btnModCha.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnModCha.Location = new System.Drawing.Point(746, 4);
            this.btnModCha.Name = "btnModCha";
            this.btnModCha.Size = new System.Drawing.Size(90, 40);
            this.btnModCha.TabIndex = 9;
            this.btnModCha.Text = "차상국모드";
            // 
            // btnModPLCCD
            // 
            this.btnModPLCCD.BackColor = System.Drawing.Color.LightBlue;
            this.btnModPLCCD.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnModPLCCD.Location = new System.Drawing.Point(932, 4);
            this.btnModPLCCD.Name = "btnModPLCCD";
            this.btnModPLCCD.Size = new System.Drawing.Size(90, 40);
            this.btnModPLCCD.TabIndex = 10;
            this.btnModPLCCD.Text = "충돌방지ON";
            // 
            // backpanel4
            // 
            this.backpanel4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.backpanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backpanel4.Controls.Add(this.Sever_Msg);
            this.backpanel4.Controls.Add(this.label1);
            this.backpanel4.Controls.Add(this.Local_Msg);
            this.backpanel4.Controls.Add(this.label2);
            this.backpanel4.Location = new System.Drawing.Point(0, 714);
            this.backpanel4.Name = "backpanel4";
            this.backpanel4.Size = new System.Drawing.Size(1024, 54);
            // 
            // Local_Msg
            // 
            this.Local_Msg.BackColor = System.Drawing.Color.White;
            this.Local_Msg.Location = new System.Drawing.Point(74, 2);
            this.Local_Msg.Name = "Local_Msg";
            this.Local_Msg.ReadOnly = true;
            this.Local_Msg.Size = new System.Drawing.Size(944, 23);
            this.Local_Msg.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.SlateGray;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(2, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 23);
            this.label2.Text = "LOCAL";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Sever_Msg
            // 
            this.Sever_Msg.BackColor = System.Drawing.Color.White;
            this.Sever_Msg.Location = new System.Drawing.Point(74, 27);
            this.Sever_Msg.Name = "Sever_Msg";
            this.Sever_Msg.ReadOnly = true;
            this.Sever_Msg.Size = new System.Drawing.Size(944, 23);
            this.Sever_Msg.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.SlateGray;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(2, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 23);
            this.label1.Text = "SERVER";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_GAP_DX
            // 
            this.lbl_CRANE_LOCATION_GAP_DX.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_GAP_DX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_GAP_DX.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_GAP_DX.Location = new System.Drawing.Point(636, 461);
            this.lbl_CRANE_LOCATION_GAP_DX.Name = "lbl_CRANE_LOCATION_GAP_DX";
            this.lbl_CRANE_LOCATION_GAP_DX.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_GAP_DX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Lazer_Gap
            // 
            this.lbl_Lazer_Gap.BackColor = System.Drawing.Color.MidnightBlue;
            this.lbl_Lazer_Gap.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Lazer_Gap.ForeColor = System.Drawing.Color.White;
            this.lbl_Lazer_Gap.Location = new System.Drawing.Point(510, 461);
            this.lbl_Lazer_Gap.Name = "lbl_Lazer_Gap";
            this.lbl_Lazer_Gap.Size = new System.Drawing.Size(124, 49);
            this.lbl_Lazer_Gap.Text = "GAP";
            this.lbl_Lazer_Gap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_NOW_DX
            // 
            this.lbl_CRANE_LOCATION_NOW_DX.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_NOW_DX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_NOW_DX.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_NOW_DX.Location = new System.Drawing.Point(636, 411);
            this.lbl_CRANE_LOCATION_NOW_DX.Name = "lbl_CRANE_LOCATION_NOW_DX";
            this.lbl_CRANE_LOCATION_NOW_DX.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_NOW_DX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Lazer_Now
            // 
            this.lbl_Lazer_Now.BackColor = System.Drawing.Color.MidnightBlue;
            this.lbl_Lazer_Now.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Lazer_Now.ForeColor = System.Drawing.Color.White;
            this.lbl_Lazer_Now.Location = new System.Drawing.Point(510, 411);
            this.lbl_Lazer_Now.Name = "lbl_Lazer_Now";
            this.lbl_Lazer_Now.Size = new System.Drawing.Size(124, 49);
            this.lbl_Lazer_Now.Text = "현 재";
            this.lbl_Lazer_Now.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_TARGET_DX
            // 
            this.lbl_CRANE_LOCATION_TARGET_DX.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_TARGET_DX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_TARGET_DX.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_TARGET_DX.Location = new System.Drawing.Point(636, 361);
            this.lbl_CRANE_LOCATION_TARGET_DX.Name = "lbl_CRANE_LOCATION_TARGET_DX";
            this.lbl_CRANE_LOCATION_TARGET_DX.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_TARGET_DX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Lazer_Target
            // 
            this.lbl_Lazer_Target.BackColor = System.Drawing.Color.MidnightBlue;
            this.lbl_Lazer_Target.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Lazer_Target.ForeColor = System.Drawing.Color.White;
            this.lbl_Lazer_Target.Location = new System.Drawing.Point(510, 361);
            this.lbl_Lazer_Target.Name = "lbl_Lazer_Target";
            this.lbl_Lazer_Target.Size = new System.Drawing.Size(124, 49);
            this.lbl_Lazer_Target.Text = "목 표";
            this.lbl_Lazer_Target.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_GAP_DY
            // 
            this.lbl_CRANE_LOCATION_GAP_DY.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_GAP_DY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_GAP_DY.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_GAP_DY.Location = new System.Drawing.Point(711, 461);
            this.lbl_CRANE_LOCATION_GAP_DY.Name = "lbl_CRANE_LOCATION_GAP_DY";
            this.lbl_CRANE_LOCATION_GAP_DY.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_GAP_DY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Lazer_Gbn
            // 
            this.lbl_Lazer_Gbn.BackColor = System.Drawing.Color.MidnightBlue;
            this.lbl_Lazer_Gbn.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Lazer_Gbn.ForeColor = System.Drawing.Color.White;
            this.lbl_Lazer_Gbn.Location = new System.Drawing.Point(510, 311);
            this.lbl_Lazer_Gbn.Name = "lbl_Lazer_Gbn";
            this.lbl_Lazer_Gbn.Size = new System.Drawing.Size(124, 49);
            this.lbl_Lazer_Gbn.Text = "구 분";
            this.lbl_Lazer_Gbn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_NOW_DY
            // 
            this.lbl_CRANE_LOCATION_NOW_DY.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_NOW_DY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_NOW_DY.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_NOW_DY.Location = new System.Drawing.Point(711, 411);
            this.lbl_CRANE_LOCATION_NOW_DY.Name = "lbl_CRANE_LOCATION_NOW_DY";
            this.lbl_CRANE_LOCATION_NOW_DY.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_NOW_DY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_TARGET_DY
            // 
            this.lbl_CRANE_LOCATION_TARGET_DY.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_TARGET_DY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_TARGET_DY.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_TARGET_DY.Location = new System.Drawing.Point(711, 361);
            this.lbl_CRANE_LOCATION_TARGET_DY.Name = "lbl_CRANE_LOCATION_TARGET_DY";
            this.lbl_CRANE_LOCATION_TARGET_DY.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_TARGET_DY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Lazer_Dx
            // 
            this.lbl_Lazer_Dx.BackColor = System.Drawing.Color.MidnightBlue;
            this.lbl_Lazer_Dx.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Lazer_Dx.ForeColor = System.Drawing.Color.White;
            this.lbl_Lazer_Dx.Location = new System.Drawing.Point(636, 311);
            this.lbl_Lazer_Dx.Name = "lbl_Lazer_Dx";
            this.lbl_Lazer_Dx.Size = new System.Drawing.Size(74, 49);
            this.lbl_Lazer_Dx.Text = "DX";
            this.lbl_Lazer_Dx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Lazer_Dy
            // 
            this.lbl_Lazer_Dy.BackColor = System.Drawing.Color.MidnightBlue;
            this.lbl_Lazer_Dy.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Lazer_Dy.ForeColor = System.Drawing.Color.White;
            this.lbl_Lazer_Dy.Location = new System.Drawing.Point(711, 311);
            this.lbl_Lazer_Dy.Name = "lbl_Lazer_Dy";
            this.lbl_Lazer_Dy.Size = new System.Drawing.Size(74, 49);
            this.lbl_Lazer_Dy.Text = "DY1";
            this.lbl_Lazer_Dy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textBox1.Location = new System.Drawing.Point(794, 606);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(60, 26);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(856, 604);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "실행";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Navy;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(742, 514);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(280, 22);
            this.label4.Text = "부기 정지";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNO5_BGY_STOP
            // 
            this.btnNO5_BGY_STOP.BackColor = System.Drawing.Color.Salmon;
            this.btnNO5_BGY_STOP.Location = new System.Drawing.Point(836, 570);
            this.btnNO5_BGY_STOP.Name = "btnNO5_BGY_STOP";
            this.btnNO5_BGY_STOP.Size = new System.Drawing.Size(92, 30);
            this.btnNO5_BGY_STOP.TabIndex = 2;
            this.btnNO5_BGY_STOP.Text = "DABG05 정지";
            this.btnNO5_BGY_STOP.Click += new System.EventHandler(this.btnNO5_BGY_STOP_Click);
            // 
            // btnNO4_BGY_STOP
            // 
            this.btnNO4_BGY_STOP.BackColor = System.Drawing.Color.Salmon;
            this.btnNO4_BGY_STOP.Location = new System.Drawing.Point(742, 570);
            this.btnNO4_BGY_STOP.Name = "btnNO4_BGY_STOP";
            this.btnNO4_BGY_STOP.Size = new System.Drawing.Size(92, 30);
            this.btnNO4_BGY_STOP.TabIndex = 3;
            this.btnNO4_BGY_STOP.Text = "DABG04 정지";
            this.btnNO4_BGY_STOP.Click += new System.EventHandler(this.btnNO4_BGY_STOP_Click);
            // 
            // btnNO3_BGY_STOP
            // 
            this.btnNO3_BGY_STOP.BackColor = System.Drawing.Color.Salmon;
            this.btnNO3_BGY_STOP.Location = new System.Drawing.Point(930, 538);
            this.btnNO3_BGY_STOP.Name = "btnNO3_BGY_STOP";
            this.btnNO3_BGY_STOP.Size = new System.Drawing.Size(92, 30);
            this.btnNO3_BGY_STOP.TabIndex = 4;
            this.btnNO3_BGY_STOP.Text = "DABG03 정지";
            this.btnNO3_BGY_STOP.Click += new System.EventHandler(this.btnNO3_BGY_STOP_Click);
            // 
            // btnNO2_BGY_STOP
            // 
            this.btnNO2_BGY_STOP.BackColor = System.Drawing.Color.Salmon;
            this.btnNO2_BGY_STOP.Location = new System.Drawing.Point(836, 538);
            this.btnNO2_BGY_STOP.Name = "btnNO2_BGY_STOP";
            this.btnNO2_BGY_STOP.Size = new System.Drawing.Size(92, 30);
            this.btnNO2_BGY_STOP.TabIndex = 5;
            this.btnNO2_BGY_STOP.Text = "DABG02 정지";
            this.btnNO2_BGY_STOP.Click += new System.EventHandler(this.btnNO2_BGY_STOP_Click);
            // 
            // btnNO1_BGY_STOP
            // 
            this.btnNO1_BGY_STOP.BackColor = System.Drawing.Color.Salmon;
            this.btnNO1_BGY_STOP.Location = new System.Drawing.Point(742, 538);
            this.btnNO1_BGY_STOP.Name = "btnNO1_BGY_STOP";
            this.btnNO1_BGY_STOP.Size = new System.Drawing.Size(92, 30);
            this.btnNO1_BGY_STOP.TabIndex = 6;
            this.btnNO1_BGY_STOP.Text = "DABG01 정지";
            this.btnNO1_BGY_STOP.Click += new System.EventHandler(this.btnNO1_BGY_STOP_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(938, 604);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 30);
            this.button2.TabIndex = 7;
            this.button2.Text = "종료";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lbl_Lazer_Dz2
            // 
            this.lbl_Lazer_Dz2.BackColor = System.Drawing.Color.MidnightBlue;
            this.lbl_Lazer_Dz2.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Lazer_Dz2.ForeColor = System.Drawing.Color.White;
            this.lbl_Lazer_Dz2.Location = new System.Drawing.Point(936, 311);
            this.lbl_Lazer_Dz2.Name = "lbl_Lazer_Dz2";
            this.lbl_Lazer_Dz2.Size = new System.Drawing.Size(74, 49);
            this.lbl_Lazer_Dz2.Text = "DZ2";
            this.lbl_Lazer_Dz2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_GAP_DZ2
            // 
            this.lbl_CRANE_LOCATION_GAP_DZ2.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_GAP_DZ2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_GAP_DZ2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_GAP_DZ2.Location = new System.Drawing.Point(936, 461);
            this.lbl_CRANE_LOCATION_GAP_DZ2.Name = "lbl_CRANE_LOCATION_GAP_DZ2";
            this.lbl_CRANE_LOCATION_GAP_DZ2.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_GAP_DZ2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_NOW_DZ2
            // 
            this.lbl_CRANE_LOCATION_NOW_DZ2.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_NOW_DZ2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_NOW_DZ2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_NOW_DZ2.Location = new System.Drawing.Point(936, 411);
            this.lbl_CRANE_LOCATION_NOW_DZ2.Name = "lbl_CRANE_LOCATION_NOW_DZ2";
            this.lbl_CRANE_LOCATION_NOW_DZ2.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_NOW_DZ2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_TARGET_DZ2
            // 
            this.lbl_CRANE_LOCATION_TARGET_DZ2.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_TARGET_DZ2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_TARGET_DZ2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_TARGET_DZ2.Location = new System.Drawing.Point(936, 361);
            this.lbl_CRANE_LOCATION_TARGET_DZ2.Name = "lbl_CRANE_LOCATION_TARGET_DZ2";
            this.lbl_CRANE_LOCATION_TARGET_DZ2.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_TARGET_DZ2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_GAP_DY2
            // 
            this.lbl_CRANE_LOCATION_GAP_DY2.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_GAP_DY2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_GAP_DY2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_GAP_DY2.Location = new System.Drawing.Point(861, 461);
            this.lbl_CRANE_LOCATION_GAP_DY2.Name = "lbl_CRANE_LOCATION_GAP_DY2";
            this.lbl_CRANE_LOCATION_GAP_DY2.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_GAP_DY2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_NOW_DY2
            // 
            this.lbl_CRANE_LOCATION_NOW_DY2.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_NOW_DY2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_NOW_DY2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_NOW_DY2.Location = new System.Drawing.Point(861, 411);
            this.lbl_CRANE_LOCATION_NOW_DY2.Name = "lbl_CRANE_LOCATION_NOW_DY2";
            this.lbl_CRANE_LOCATION_NOW_DY2.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_NOW_DY2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_TARGET_DY2
            // 
            this.lbl_CRANE_LOCATION_TARGET_DY2.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_TARGET_DY2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_TARGET_DY2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_TARGET_DY2.Location = new System.Drawing.Point(861, 361);
            this.lbl_CRANE_LOCATION_TARGET_DY2.Name = "lbl_CRANE_LOCATION_TARGET_DY2";
            this.lbl_CRANE_LOCATION_TARGET_DY2.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_TARGET_DY2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Lazer_Dz
            // 
            this.lbl_Lazer_Dz.BackColor = System.Drawing.Color.MidnightBlue;
            this.lbl_Lazer_Dz.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Lazer_Dz.ForeColor = System.Drawing.Color.White;
            this.lbl_Lazer_Dz.Location = new System.Drawing.Point(786, 311);
            this.lbl_Lazer_Dz.Name = "lbl_Lazer_Dz";
            this.lbl_Lazer_Dz.Size = new System.Drawing.Size(74, 49);
            this.lbl_Lazer_Dz.Text = "DZ1";
            this.lbl_Lazer_Dz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_GAP_DZ
            // 
            this.lbl_CRANE_LOCATION_GAP_DZ.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_GAP_DZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_GAP_DZ.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_GAP_DZ.Location = new System.Drawing.Point(786, 461);
            this.lbl_CRANE_LOCATION_GAP_DZ.Name = "lbl_CRANE_LOCATION_GAP_DZ";
            this.lbl_CRANE_LOCATION_GAP_DZ.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_GAP_DZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_TARGET_DZ
            // 
            this.lbl_CRANE_LOCATION_TARGET_DZ.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_TARGET_DZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_TARGET_DZ.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_TARGET_DZ.Location = new System.Drawing.Point(786, 361);
            this.lbl_CRANE_LOCATION_TARGET_DZ.Name = "lbl_CRANE_LOCATION_TARGET_DZ";
            this.lbl_CRANE_LOCATION_TARGET_DZ.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_TARGET_DZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CRANE_LOCATION_NOW_DZ
            // 
            this.lbl_CRANE_LOCATION_NOW_DZ.BackColor = System.Drawing.Color.White;
            this.lbl_CRANE_LOCATION_NOW_DZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CRANE_LOCATION_NOW_DZ.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_CRANE_LOCATION_NOW_DZ.Location = new System.Drawing.Point(786, 411);
            this.lbl_CRANE_LOCATION_NOW_DZ.Name = "lbl_CRANE_LOCATION_NOW_DZ";
            this.lbl_CRANE_LOCATION_NOW_DZ.Size = new System.Drawing.Size(74, 49);
            this.lbl_CRANE_LOCATION_NOW_DZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Lazer_Dy2
            // 
            this.lbl_Lazer_Dy2.BackColor = System.Drawing.Color.MidnightBlue;
            this.lbl_Lazer_Dy2.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Lazer_Dy2.ForeColor = System.Drawing.Color.White;
            this.lbl_Lazer_Dy2.Location = new System.Drawing.Point(861, 311);
            this.lbl_Lazer_Dy2.Name = "lbl_Lazer_Dy2";
            this.lbl_Lazer_Dy2.Size = new System.Drawing.Size(74, 49);
            this.lbl_Lazer_Dy2.Text = "DY2";
            this.lbl_Lazer_Dy2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.SlateGray;
            this.label39.ForeColor = System.Drawing.Color.White;
            this.label39.Location = new System.Drawing.Point(742, 606);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(50, 26);
            this.label39.Text = "TEST";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1 ~ timer4 (Interval, Enabled 은 HmiScreen_Load 에서 설정)
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // imageList2 (빈 자리표시 이미지 3장, CraneDisp 는 2번 이미지 사용)
            // 
            this.imageList2.ImageSize = new System.Drawing.Size(60, 30);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.Add(new System.Drawing.Bitmap(60, 30));
            this.imageList2.Images.Add(new System.Drawing.Bitmap(60, 30));
            this.imageList2.Images.Add(new System.Drawing.Bitmap(60, 30));
            // 
            // HmiScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.btnNO5_BGY_STOP);
            this.Controls.Add(this.btnNO4_BGY_STOP);
            this.Controls.Add(this.btnNO3_BGY_STOP);
            this.Controls.Add(this.btnNO2_BGY_STOP);
            this.Controls.Add(this.btnNO1_BGY_STOP);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl_CRANE_LOCATION_GAP_DZ2);
            this.Controls.Add(this.lbl_CRANE_LOCATION_NOW_DZ2);
            this.Controls.Add(this.lbl_CRANE_LOCATION_TARGET_DZ2);
            this.Controls.Add(this.lbl_Lazer_Dz2);
            this.Controls.Add(this.lbl_CRANE_LOCATION_GAP_DY2);
            this.Controls.Add(this.lbl_CRANE_LOCATION_NOW_DY2);
            this.Controls.Add(this.lbl_CRANE_LOCATION_TARGET_DY2);
            this.Controls.Add(this.lbl_Lazer_Dy2);
            this.Controls.Add(this.lbl_CRANE_LOCATION_GAP_DZ);
            this.Controls.Add(this.lbl_CRANE_LOCATION_NOW_DZ);
            this.Controls.Add(this.lbl_CRANE_LOCATION_TARGET_DZ);
            this.Controls.Add(this.lbl_Lazer_Dz);
            this.Controls.Add(this.lbl_CRANE_LOCATION_GAP_DY);
            this.Controls.Add(this.lbl_CRANE_LOCATION_NOW_DY);
            this.Controls.Add(this.lbl_CRANE_LOCATION_TARGET_DY);
            this.Controls.Add(this.lbl_Lazer_Dy);
            this.Controls.Add(this.lbl_CRANE_LOCATION_GAP_DX);
            this.Controls.Add(this.lbl_CRANE_LOCATION_NOW_DX);
            this.Controls.Add(this.lbl_CRANE_LOCATION_TARGET_DX);
            this.Controls.Add(this.lbl_Lazer_Dx);
            this.Controls.Add(this.lbl_Lazer_Gap);
            this.Controls.Add(this.lbl_Lazer_Now);
            this.Controls.Add(this.lbl_Lazer_Target);
            this.Controls.Add(this.lbl_Lazer_Gbn);
            this.Controls.Add(this.backpanel4);
            this.Controls.Add(this.backpanel3);
            this.Controls.Add(this.pnlCrane);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.pnlPlc);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.backpanel1);
            this.Controls.Add(this.backpanel2);
            this.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "HmiScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "HmiScreen";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HmiScreen_FormClosed);
            this.Load += new System.EventHandler(this.HmiScreen_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HmiScreen_KeyPress);
            this.backpanel2.ResumeLayout(false);
            this.backpanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlPlc.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.backpanel3.ResumeLayout(false);
            this.backpanel4.ResumeLayout(false);
            this.backpanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
