/*
 * Binds the HMI labels and buttons into index arrays, then refreshes the screen from readings and
 * flags held in the static Common class. ControlCreate fills lblJisi, lblLaser and btnKey, so it
 * has to run before any other code reads those arrays. CrStatDisp repaints the link and mode
 * indicators. SensorCheck and JisiBeep keep small state across calls in Common and in form fields.
 * NavigatorDisp turns the crane coordinates and the current job's targets into gap texts, colours,
 * an approach flag and the crane drawing, and TongHeight derives a tong height from material
 * width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;

namespace CLTS
{
	public partial class HmiScreen : Form
	{
		/// <summary>
		/// Clears the coordinate labels and fills three arrays by fixed index. Code that reaches a
		/// label or button by its position in these arrays depends on the index layout set here.
		/// </summary>
		public void ControlCreate()
		{
			lbl_CRANE_LOCATION_TARGET_DX.Text = "";
			lbl_CRANE_LOCATION_TARGET_DY.Text = "";
			lbl_CRANE_LOCATION_TARGET_DZ.Text = "";
			lbl_CRANE_LOCATION_NOW_DX.Text = "";
			lbl_CRANE_LOCATION_NOW_DY.Text = "";
			lbl_CRANE_LOCATION_NOW_DZ.Text = "";
			lbl_CRANE_LOCATION_TARGET_DY2.Text = "";
			lbl_CRANE_LOCATION_TARGET_DZ2.Text = "";
			lbl_CRANE_LOCATION_NOW_DY2.Text = "";
			lbl_CRANE_LOCATION_NOW_DZ2.Text = "";

			// lblJisi layout: 0-4 current job, 5-12 empty, 13-15 car job info, 16-45 six slabs,
			// 46-49 next job, 50-64 crane target, now and gap per axis, and 65-69 extra fields.
			lblJisi[0] = lbl_NOW_JOB_UP;
			lblJisi[1] = lbl_NOW_JOB_DOWN;
			lblJisi[2] = lbl_NOW_JOB_NUM;
			lblJisi[3] = lbl_NOW_JOB_NAME;
			lblJisi[4] = lbl_NOW_JOB_THICK;
			// Slots 5 to 12 stay null, so any loop over lblJisi has to skip nulls, as the clearing
			// loop below does.
			lblJisi[5] = null;
			lblJisi[6] = null;
			lblJisi[7] = null;
			lblJisi[8] = null;
			lblJisi[9] = null;
			lblJisi[10] = null;
			lblJisi[11] = null;
			lblJisi[12] = null;
			lblJisi[13] = lbl_CARJOB_INFO_NUM;
			lblJisi[14] = lbl_CARJOB_JISI_DATA;
			lblJisi[15] = lbl_CARJOB_INFO_TERM;
			// Each slab takes five slots in the order number, thickness, width, length, weight,
			// starting at 16 + 5*(n-1). For example, slab 3 uses slots 26 to 30.
			lblJisi[16] = lbl_SLAB_NO1;
			lblJisi[17] = lbl_SLAB_NO1_THICK;
			lblJisi[18] = lbl_SLAB_NO1_WIDTH;
			lblJisi[19] = lbl_SLAB_NO1_LENGTH;
			lblJisi[20] = lbl_SLAB_NO1_WEIGHT;
			lblJisi[21] = lbl_SLAB_NO2;
			lblJisi[22] = lbl_SLAB_NO2_THICK;
			lblJisi[23] = lbl_SLAB_NO2_WIDTH;
			lblJisi[24] = lbl_SLAB_NO2_LENGTH;
			lblJisi[25] = lbl_SLAB_NO2_WEIGHT;
			lblJisi[26] = lbl_SLAB_NO3;
			lblJisi[27] = lbl_SLAB_NO3_THICK;
			lblJisi[28] = lbl_SLAB_NO3_WIDTH;
			lblJisi[29] = lbl_SLAB_NO3_LENGTH;
			lblJisi[30] = lbl_SLAB_NO3_WEIGHT;
			lblJisi[31] = lbl_SLAB_NO4;
			lblJisi[32] = lbl_SLAB_NO4_THICK;
			lblJisi[33] = lbl_SLAB_NO4_WIDTH;
			lblJisi[34] = lbl_SLAB_NO4_LENGTH;
			lblJisi[35] = lbl_SLAB_NO4_WEIGHT;
			lblJisi[36] = lbl_SLAB_NO5;
			lblJisi[37] = lbl_SLAB_NO5_THICK;
			lblJisi[38] = lbl_SLAB_NO5_WIDTH;
			lblJisi[39] = lbl_SLAB_NO5_LENGTH;
			lblJisi[40] = lbl_SLAB_NO5_WEIGHT;
			lblJisi[41] = lbl_SLAB_NO6;
			lblJisi[42] = lbl_SLAB_NO6_THICK;
			lblJisi[43] = lbl_SLAB_NO6_WIDTH;
			lblJisi[44] = lbl_SLAB_NO6_LENGTH;
			lblJisi[45] = lbl_SLAB_NO6_WEIGHT;
			lblJisi[46] = lbl_NEXT_JOB_NAME;
			lblJisi[47] = lbl_NEXT_JOB_NumWeight;
			lblJisi[48] = lbl_NEXT_JOB_UP;
			lblJisi[49] = lbl_NEXT_JOB_DOWN;
			lblJisi[50] = lbl_CRANE_LOCATION_TARGET_DX;
			lblJisi[51] = lbl_CRANE_LOCATION_TARGET_DY;
			lblJisi[52] = lbl_CRANE_LOCATION_TARGET_DY2;
			lblJisi[53] = lbl_CRANE_LOCATION_TARGET_DZ;
			lblJisi[54] = lbl_CRANE_LOCATION_TARGET_DZ2;
			lblJisi[55] = lbl_CRANE_LOCATION_NOW_DX;
			lblJisi[56] = lbl_CRANE_LOCATION_NOW_DY;
			lblJisi[57] = lbl_CRANE_LOCATION_NOW_DY2;
			lblJisi[58] = lbl_CRANE_LOCATION_NOW_DZ;
			lblJisi[59] = lbl_CRANE_LOCATION_NOW_DZ2;
			lblJisi[60] = lbl_CRANE_LOCATION_GAP_DX;
			lblJisi[61] = lbl_CRANE_LOCATION_GAP_DY;
			lblJisi[62] = lbl_CRANE_LOCATION_GAP_DY2;
			lblJisi[63] = lbl_CRANE_LOCATION_GAP_DZ;
			lblJisi[64] = lbl_CRANE_LOCATION_GAP_DZ2;
			lblJisi[65] = lbl_CARJOB_INFO_GBN;
			lblJisi[66] = lbl_NOW_JOB_THK; //25.05.22 가로↔두께 label 서로 바꾸기
			lblJisi[67] = lbl_NOW_JOB_LEN; //25.05.22 가로↔두께 label 서로 바꾸기
			lblJisi[68] = lbl_TR_STOP_LOC; // 25.05.23 후판 횡행위치 연동
			lblJisi[69] = lbl_TOP_MATL_NO; // 25.05.23 후판 횡행위치 연동

			// Blanks every bound label. This includes the coordinate labels in slots 50-64, which
			// share their instances with lblLaser.
			foreach (Label lb in lblJisi)
			{
				if (lb != null)
				{
					lb.Text = "";
				}
			}
			// lblLaser layout: 0-3 are headers, then four slots per axis (caption, target, now,
			// gap): Dx 4-7, Dy 8-11, Dz 12-15, Dy2 16-19, Dz2 20-23.
			lblLaser[0] = lbl_Lazer_Gbn;
			lblLaser[1] = lbl_Lazer_Target;
			lblLaser[2] = lbl_Lazer_Now;
			lblLaser[3] = lbl_Lazer_Gap;
			lblLaser[4] = lbl_Lazer_Dx;
			lblLaser[5] = lbl_CRANE_LOCATION_TARGET_DX;
			lblLaser[6] = lbl_CRANE_LOCATION_NOW_DX;
			lblLaser[7] = lbl_CRANE_LOCATION_GAP_DX;
			lblLaser[8] = lbl_Lazer_Dy;
			lblLaser[9] = lbl_CRANE_LOCATION_TARGET_DY;
			lblLaser[10] = lbl_CRANE_LOCATION_NOW_DY;
			lblLaser[11] = lbl_CRANE_LOCATION_GAP_DY;
			lblLaser[12] = lbl_Lazer_Dz;
			lblLaser[13] = lbl_CRANE_LOCATION_TARGET_DZ;
			lblLaser[14] = lbl_CRANE_LOCATION_NOW_DZ;
			lblLaser[15] = lbl_CRANE_LOCATION_GAP_DZ;
			lblLaser[16] = lbl_Lazer_Dy2;
			lblLaser[17] = lbl_CRANE_LOCATION_TARGET_DY2;
			lblLaser[18] = lbl_CRANE_LOCATION_NOW_DY2;
			lblLaser[19] = lbl_CRANE_LOCATION_GAP_DY2;
			lblLaser[20] = lbl_Lazer_Dz2;
			lblLaser[21] = lbl_CRANE_LOCATION_TARGET_DZ2;
			lblLaser[22] = lbl_CRANE_LOCATION_NOW_DZ2;
			lblLaser[23] = lbl_CRANE_LOCATION_GAP_DZ2;	

			foreach(Label lb in lblLaser)
			{
				// With a single grab (GW_GRAB_NUM "1"), the second-grab columns are hidden and the
				// remaining three columns are laid out again. The inner loops do not depend on lb,
				// so each pass repeats the same placement.
				if(lb != null && initIn.GW_GRAB_NUM == "1")
				{
					int loop = 0;
					// Each non-null label in lblLaser is resized to 125x51 before it is moved.
					lb.Size = new Size(125, 51);

					for(loop = 16; loop < 24; loop++)
					{
						lblLaser[loop].Visible = false;
					}

					for(loop = 4; loop<8; loop++)
					{
						// Columns sit at x 636, 760 and 884, 124 apart, and rows step 50 down from
						// y 311. For example, slot 6 (Dx now) lands at (636, 411).
						lblLaser[loop].Location = new Point(636, 311 + (50 * (loop - 4)));
					}
					for(loop = 8; loop<12; loop++)
					{
						lblLaser[loop].Location = new Point(760, 311 + (50 * (loop - 8)));
					}
					for(loop = 12; loop<16; loop++)
					{
						lblLaser[loop].Location = new Point(884, 311 + (50 * (loop - 12)));
					}
				}
			}

			// Each button gets the shared Key_Click handler and its array index as a string Tag,
			// so btn_REQ_FAULT is tagged "4". Reordering this array changes the tags.
			btnKey[0] = btn_TAKE_UP;
			btnKey[1] = btn_TAKE_DOWN;
			btnKey[2] = btn_REQ_INIT;
			btnKey[3] = btn_REQ_ONOFFMODE;
			btnKey[4] = btn_REQ_FAULT;
			btnKey[5] = btn_REQ_JOB;
			btnKey[6] = btnModCha;
			btnKey[7] = btnModAuto;
			btnKey[8] = btn_IL_Pick;
			btnKey[9] = btn_IL_Car;
			btnKey[10] = btn_IL_Sca;
			btnKey[11] = btnModPLCCD;

			int loop2 = 0;
			foreach (Button btn in btnKey)
			{
				// The handler is added with +=, so a second call to ControlCreate would run
				// Key_Click twice per click.
				btn.Click += new EventHandler(Key_Click);
				btn.Tag = loop2.ToString();
				loop2++;
			}
		}

		//연결상태검출
		public void CrStatDisp()
		{
			// 연결상태
			if (Common.bTcpStat) { this.btnSERVER_INFO.BackColor = Color.LawnGreen; }
			else { this.btnSERVER_INFO.BackColor = Color.DarkOrange; }

			// Each link flag in Common paints its button green when true and orange when false.
			// Every call repaints it, so the colour follows the latest flag.
			if (Common.bDxStat) { this.btnDXLASER_INFO.BackColor = Color.LawnGreen; }
			else { this.btnDXLASER_INFO.BackColor = Color.DarkOrange; }

			if (Common.bDyStat) { this.btnDYLASER_INFO.BackColor = Color.LawnGreen; }
			else { this.btnDYLASER_INFO.BackColor = Color.DarkOrange; }

			// The second Dy and Dz laser buttons are repainted only when a nonzero second port is
			// set. Otherwise they keep whatever colour they already had.
			if (intDyPort2 != 0)
			{
				if (Common.bDyStat2) { this.btnDYLASER_INFO2.BackColor = Color.LawnGreen; }
				else { this.btnDYLASER_INFO2.BackColor = Color.DarkOrange; }
			}

			if (Common.bDzStat) { this.btnDZLASER_INFO.BackColor = Color.LawnGreen; }
			else { this.btnDZLASER_INFO.BackColor = Color.DarkOrange; }

			if (intDzPort2 != 0)
			{
				if (Common.bDzStat2) { this.btnDZLASER_INFO2.BackColor = Color.LawnGreen; }
				else { this.btnDZLASER_INFO2.BackColor = Color.DarkOrange; }
			}

			if (Common.bLoadStat) { this.btnLOADCELL_INFO.BackColor = Color.LawnGreen; }
			else { this.btnLOADCELL_INFO.BackColor = Color.DarkOrange; }

			if (Common.bSbPlcStat) { this.btnPLC.BackColor = Color.LawnGreen; }
			else { this.btnPLC.BackColor = Color.DarkOrange; }

			if (Common.bCDPlcStat) { this.btnPLCCD.BackColor = Color.LawnGreen; }
			else { this.btnPLCCD.BackColor = Color.DarkOrange; }

            // ON-OFF로 운영상태 표시
            if (Common.strMode.Equals("1"))
			{
				// Only strMode "1" shows online; any other value shows offline. Equals is called
				// on the field itself, so a null strMode throws here, and this method has no
				// catch.
				this.btnONOFLINE_INFO.BackColor = Color.LawnGreen;
				this.btnONOFLINE_INFO.Text = "ON LINE";
				this.lbl_IL_Sca.BackColor = Color.LawnGreen;
				this.lbl_IL_Sca.Text = "ON-LINE";
			}
			else
			{
				this.btnONOFLINE_INFO.BackColor = Color.DarkOrange;
                this.btnONOFLINE_INFO.Text = "OFF LINE";
				this.lbl_IL_Sca.BackColor = Color.DarkOrange;
				this.lbl_IL_Sca.Text = "OFF-LINE";
			}

            // 정상-고장으로 운영상태 표시
            if (Common.strFault.Equals("R"))
			{
				// Only strFault "R" counts as normal. The request button's caption switches to
				// offer the opposite action: register a fault while normal, recover while faulted.
				this.btnFAULT_INFO.BackColor = Color.LawnGreen;
				this.btnFAULT_INFO.Text = "정상";
                btn_REQ_FAULT.Text = "고장 등록";
			}
			else
			{
				this.btnFAULT_INFO.BackColor = Color.DarkOrange;
                this.btnFAULT_INFO.Text = "고장";
                btn_REQ_FAULT.Text = "고장 복구";
			}
            // Tong mode is shown only when GW_HEIGHT_PLC is "1". Otherwise the mode buttons and
            // label are left untouched.
            if (initIn.GW_HEIGHT_PLC == "1")
            {
                // "A" and "M" both mark the auto button active and disable it, "S" does the same
                // for the car-mode button, and any other value enables both buttons and shows the
                // mode-error text.
                if (Common.strTongMode.Equals("A")) // AUTO모드
                {
                    btnModAuto.BackColor = Color.LawnGreen;
                    btnModAuto.Enabled = false;
                    btnModCha.BackColor = Color.LightBlue;
                    btnModCha.Enabled = true;
                    lblTongMode.Text = "AUTO모드";
                }
                else if (Common.strTongMode.Equals("M")) // MANUAL모드
                {
                    btnModAuto.BackColor = Color.LawnGreen;
                    btnModAuto.Enabled = false;
                    btnModCha.BackColor = Color.LightBlue;
                    btnModCha.Enabled = true;
                    lblTongMode.Text = "MANUAL모드";
                }
                else if (Common.strTongMode.Equals("S")) // 차상국모드
                {
                    btnModCha.BackColor = Color.LawnGreen;
                    btnModCha.Enabled = false;
                    btnModAuto.BackColor = Color.LightBlue;
                    btnModAuto.Enabled = true;
                    lblTongMode.Text = "차상국모드";
                }
                else // AUTO, 차상국 모드 모두 아님
                {
                    btnModCha.BackColor = Color.LightBlue;
                    btnModCha.Enabled = true;
                    btnModAuto.BackColor = Color.LightBlue;
                    btnModAuto.Enabled = true;
                    lblTongMode.Text = "모드이상";
                }
            }
		}

		/// <summary>
		/// Returns false when DX or DY has moved more than its tolerance since the last accepted
		/// reading. For example, with a baseline of 10000, a reading of 10300 and a tolerance of
		/// 200, the gap of 300 fails.
		/// </summary>
		public bool SensorCheck()
		{
			int intDXValue = 0, intDYValue = 0;

            intDXValue = Common.intDX;
            intDYValue = Common.intDY;

            Console.WriteLine("Dx[" + Common.intBeforeDX + ", " + intDXValue + "] Dy[" + Common.intBeforeDY + ", " + intDYValue + "]");
            // A baseline of 0 counts as unset and is seeded from the current reading, so the first
            // call always passes. A real position of 0 is treated the same way.
            if (Common.intBeforeDX == 0) Common.intBeforeDX = intDXValue;
            if (Common.intBeforeDY == 0) Common.intBeforeDY = intDYValue;

            if ((Math.Abs(Common.intBeforeDX - intDXValue) > intResultDxTol) ||
                (Math.Abs(Common.intBeforeDY - intDYValue) > intResultDyTol))
            {
                strLogMsg = "좌표 변동 주행[" + Common.intBeforeDX + ", " + intDXValue + "] 횡행[" + Common.intBeforeDY + ", " + intDYValue + "]";
                log.LogWrite(TASK, strLogMsg);

                // The baseline is not moved on failure, so later calls keep comparing against the
                // last accepted position until readings come back within tolerance.
                return false;
            }

            Common.intBeforeDX = intDXValue;
            Common.intBeforeDY = intDYValue;

            return true;
        }

        /// <summary>
        /// 줍고내림
        /// </summary>
        public void PickPutSend()
        {
        }

        /// <summary>
        /// Jisi발생시 벨 울림
        /// </summary>
        public void JisiBeep()
        {
            // Once the crane is more than 200 away in DX from intJisiDx, the beep flag is cleared.
            // This method never sets it back to true.
            if (Math.Abs(intJisiDx - Common.intDX) > 200)
            {
                Common.bJisiBeep = false;
            }

            // The counter rises on every call, and a beep needs an even count, so while the job
            // state is "up", "down" or "R?" and the flag holds, every second call beeps.
            intJisiCnt++;

            if (Common.strJobState == "up" || Common.strJobState == "down" || Common.strJobState == "R?")
            {
                if ((intJisiCnt % 2 == 0) && Common.bJisiBeep)
                {
                    bs.BeepStart(intJisiBeepSet[0], intJisiBeepSet[1]);

                    // With intJisiBeepMax 0, the counter goes back to 0 after each beep. The next
                    // call makes it 1, which skips, and the one after makes it 2, which beeps
                    // again, so the cadence stays the same.
                    if (intJisiBeepMax == 0)
                    {
                        intJisiCnt = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 작업지시 좌표 표시
        /// 내림, 줍기, 1차소팅
        /// </summary>
        public void NavigatorDisp()
		{
			// Any exception is logged and ends the refresh, so the crane drawing at the end is
			// skipped for that call.
			try
			{
				bool bDxApp = true;

				// Raw readings are divided by 1000 and shown with two decimals. For example, 12345
				// shows as "12.35" and 12300 as "12.30".
				lbl_CRANE_LOCATION_NOW_DX.Text = string.Format("{0:#0.#0}", ((Convert.ToDouble(Common.intDX)) / 1000.0));
				lbl_CRANE_LOCATION_NOW_DY.Text = string.Format("{0:#0.#0}", ((Convert.ToDouble(Common.intDY)) / 1000.0));
				lbl_CRANE_LOCATION_NOW_DZ.Text = string.Format("{0:#0.#0}", ((Convert.ToDouble(Common.intDZ)) / 1000.0));
				lbl_CRANE_LOCATION_NOW_DY2.Text = string.Format("{0:#0.#0}", ((Convert.ToDouble(Common.intDY2)) / 1000.0));
				lbl_CRANE_LOCATION_NOW_DZ2.Text = string.Format("{0:#0.#0}", ((Convert.ToDouble(Common.intDZ2)) / 1000.0));
				// Weight goes to the length label with one decimal. For example, 2500 shows as
				// "2.5".
				lbl_NOW_JOB_LEN.Text = string.Format("{0:#0.0}", ((Convert.ToDouble(Common.intWeight)) / 1000.0));


				if (Common.strJobState == "up")
				{
					// The gap is the target minus the current value, so its sign shows the
					// direction to move. For example, a target of 50000 with DX at 48500 shows
					// "1.50".
					lbl_CRANE_LOCATION_GAP_DX.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_CVRING_ALW - Common.intDX) / 1000.0));
					lbl_CRANE_LOCATION_GAP_DY.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_CSW_ALW1 - Common.intDY) / 1000.0));
					lbl_CRANE_LOCATION_GAP_DZ.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_HEIT - Common.intDZ) / 1000.0));
					lbl_CRANE_LOCATION_GAP_DY2.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_CSW_ALW2 - Common.intDY2) / 1000.0));
					// Both hoists are measured against the same intUP_HEIT target.
					lbl_CRANE_LOCATION_GAP_DZ2.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_HEIT - Common.intDZ2) / 1000.0));

					// intGapDx stays in raw units. The crane counts as approaching when the
					// absolute gap is under 9000, so 8999 sets the flag and 9000 clears it.
					Common.intGapDx = jisi.intUP_CVRING_ALW - Common.intDX;

					if (Math.Abs(Common.intGapDx) < 9000)
					{
						Common.m_bApproach = true;
					}
					else
					{
						Common.m_bApproach = false;
					}

					// The pick tolerance bounds are absolute positions, not offsets; a target
					// turns light green only while the reading lies inside [Minus, Plus].
					if ((Common.intDX <= intPickTolDxPlus) && (Common.intDX >= intPickTolDxMinus))
					{
						this.lbl_CRANE_LOCATION_TARGET_DX.BackColor = Color.LightGreen;
					}
					else
					{
						this.lbl_CRANE_LOCATION_TARGET_DX.BackColor = Color.White;
					}

					if ((Common.intDY <= intPickTolDyPlus) && (Common.intDY >= intPickTolDyMinus))
					{
						this.lbl_CRANE_LOCATION_TARGET_DY.BackColor = Color.LightGreen;
					}
					else
					{
						this.lbl_CRANE_LOCATION_TARGET_DY.BackColor = Color.White;
					}

					if ((Common.intDY2 <= intPickTolDyPlus2) && (Common.intDY2 >= intPickTolDyMinus2))
					{
						this.lbl_CRANE_LOCATION_TARGET_DY2.BackColor = Color.LightGreen;
					}
					else
					{
						this.lbl_CRANE_LOCATION_TARGET_DY2.BackColor = Color.White;
					}

					// bDxApp always needs DX in its window. It also needs DY when the grab class
					// is "1" or "B", and DY2 when it is "2" or "B". Any other class value checks
					// DX alone.
					if ((Common.intDX <= intPickTolDxPlus) && (Common.intDX >= intPickTolDxMinus))
					{
						bDxApp = true;
					}
					else
					{
						bDxApp = false;
					}

					if (jisi.strGRAB_USE_CLS == "1" || jisi.strGRAB_USE_CLS == "B")
					{
						if ((Common.intDY <= intPickTolDyPlus) && (Common.intDY >= intPickTolDyMinus))
						{
							bDxApp = bDxApp;
						}
						else
						{
							bDxApp = false;
						}
					}

					if (jisi.strGRAB_USE_CLS == "2" || jisi.strGRAB_USE_CLS == "B")
					{
						if ((Common.intDY2 <= intPickTolDyPlus2) && (Common.intDY2 >= intPickTolDyMinus2))
						{
							bDxApp = bDxApp;
						}
						else
						{
							bDxApp = false;
						}
					}

					// The arrival time is stamped only while the field is empty, so the first call
					// with bDxApp true records it and later calls keep that time.
					if (OHC_UP_LOC_MOVE_ED_DT == "")
					{
						if (bDxApp)
						{
							OHC_UP_LOC_MOVE_ED_DT = DateTimeToString();
						}
					}
					// Height turns green when the reading is at or below the target value.
					if (Common.intDZ <= jisi.intUP_HEIT)
					{
						this.lbl_CRANE_LOCATION_TARGET_DZ.BackColor = Color.LightGreen;
					}
					else
					{
						this.lbl_CRANE_LOCATION_TARGET_DZ.BackColor = Color.White;
					}

					// The second hoist colour is updated only with two grabs. Otherwise it keeps
					// its previous colour.
					if (Common.intGrabNum == 2)
					{
						if (Common.intDZ2 <= jisi.intUP_HEIT)
						{
							this.lbl_CRANE_LOCATION_TARGET_DZ2.BackColor = Color.LightGreen;
						}
						else
						{
							this.lbl_CRANE_LOCATION_TARGET_DZ2.BackColor = Color.White;
						}
					}
					if ((Common.intDX <= intPickTolDxPlus) && (Common.intDX >= intPickTolDxMinus) && (Common.intDY <= intPickTolDyPlus) && (Common.intDY >= intPickTolDyMinus))
					{
					}
				}
				else if (Common.strJobState == "down")
				{
					// The put start time is stamped on the first call in "down" state while the
					// field is empty.
					if (OHC_DOWN_LOC_MOVE_ST_DT == "")
					{
						OHC_DOWN_LOC_MOVE_ST_DT = DateTimeToString();
					}
					// Same steps as the pick branch, but using the DOWN targets and the Put
					// tolerance windows.
					lbl_CRANE_LOCATION_GAP_DX.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_CVRING_ALW - Common.intDX) / 1000.0));
					lbl_CRANE_LOCATION_GAP_DY.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_CSW_ALW1 - Common.intDY) / 1000.0));
					lbl_CRANE_LOCATION_GAP_DZ.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_HEIT - Common.intDZ) / 1000.0));
					lbl_CRANE_LOCATION_GAP_DY2.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_CSW_ALW2 - Common.intDY2) / 1000.0));
					lbl_CRANE_LOCATION_GAP_DZ2.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_HEIT - Common.intDZ2) / 1000.0));

					Common.intGapDx = jisi.intDOWN_CVRING_ALW - Common.intDX;

					if (Math.Abs(Common.intGapDx) < 9000)
					{
						Common.m_bApproach = true;
					}
					else
					{
						Common.m_bApproach = false;
					}

					if ((Common.intDX <= intPutTolDxPlus) && (Common.intDX >= intPutTolDxMinus))
					{
						this.lbl_CRANE_LOCATION_TARGET_DX.BackColor = Color.LightGreen;
					}
					else
					{
						this.lbl_CRANE_LOCATION_TARGET_DX.BackColor = Color.White;
					}

					if ((Common.intDY <= intPutTolDyPlus) && (Common.intDY >= intPutTolDyMinus))
					{
						this.lbl_CRANE_LOCATION_TARGET_DY.BackColor = Color.LightGreen;
					}
					else
					{
						this.lbl_CRANE_LOCATION_TARGET_DY.BackColor = Color.White;
					}

					if ((Common.intDY2 <= intPutTolDyPlus2) && (Common.intDY2 >= intPutTolDyMinus2))
					{
						this.lbl_CRANE_LOCATION_TARGET_DY2.BackColor = Color.LightGreen;
					}
					else
					{
						this.lbl_CRANE_LOCATION_TARGET_DY2.BackColor = Color.White;
					}

					if ((Common.intDX <= intPutTolDxPlus) && (Common.intDX >= intPutTolDxMinus))
					{
						bDxApp = true;
					}
					else
					{
						bDxApp = false;
					}

					if (jisi.strGRAB_USE_CLS == "1" || jisi.strGRAB_USE_CLS == "B")
					{
						if ((Common.intDY <= intPutTolDyPlus) && (Common.intDY >= intPutTolDyMinus))
						{
							bDxApp = bDxApp;
						}
						else
						{
							bDxApp = false;
						}
					}

					if (jisi.strGRAB_USE_CLS == "2" || jisi.strGRAB_USE_CLS == "B")
					{
						if ((Common.intDY2 <= intPutTolDyPlus2) && (Common.intDY2 >= intPutTolDyMinus2))
						{
							bDxApp = bDxApp;
						}
						else
						{
							bDxApp = false;
						}
					}

					if (OHC_DOWN_LOC_MOVE_ED_DT == "")
					{
						if (bDxApp)
						{
							OHC_DOWN_LOC_MOVE_ED_DT = DateTimeToString();
						}
					}
					if (Common.intDZ <= jisi.intDOWN_HEIT)
					{
						this.lbl_CRANE_LOCATION_TARGET_DZ.BackColor = Color.LightGreen;
					}
					else
					{
						this.lbl_CRANE_LOCATION_TARGET_DZ.BackColor = Color.White;
					}

					if (Common.intGrabNum == 2)
					{
						if (Common.intDZ2 <= jisi.intDOWN_HEIT)
						{
							this.lbl_CRANE_LOCATION_TARGET_DZ2.BackColor = Color.LightGreen;
						}
						else
						{
							this.lbl_CRANE_LOCATION_TARGET_DZ2.BackColor = Color.White;
						}
					}
					if ((Common.intDX <= intPutTolDxPlus) && (Common.intDX >= intPutTolDxMinus) && (Common.intDY <= intPutTolDyPlus) && (Common.intDY >= intPutTolDyMinus))
					{
					}
				}
				else if (Common.strJobState == "R?")
				{
					// "R?" only updates the gap texts against the UP targets. Colours, intGapDx
					// and m_bApproach keep whatever the previous state left in them.
					lbl_CRANE_LOCATION_GAP_DX.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_CVRING_ALW - Common.intDX) / 1000.0));
					lbl_CRANE_LOCATION_GAP_DY.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_CSW_ALW1 - Common.intDY) / 1000.0));
					lbl_CRANE_LOCATION_GAP_DZ.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_HEIT - Common.intDZ) / 1000.0));
					lbl_CRANE_LOCATION_GAP_DY2.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_CSW_ALW2 - Common.intDY2) / 1000.0));
					lbl_CRANE_LOCATION_GAP_DZ2.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_HEIT - Common.intDZ2) / 1000.0));
				}
				else
				{
					// In any other state, approach is switched off and the gap texts are blanked.
					Common.m_bApproach = false;

					//label 초기화
					lbl_CRANE_LOCATION_GAP_DX.Text = "";
					lbl_CRANE_LOCATION_GAP_DY.Text = "";
					lbl_CRANE_LOCATION_GAP_DZ.Text = "";
					lbl_CRANE_LOCATION_GAP_DY2.Text = "";
					lbl_CRANE_LOCATION_GAP_DZ2.Text = "";
				}

				//Crane 위치좌표 표시
				if (Common.intGrabNum == 1)
				{
					// While approaching, the drawing is given the DX gap instead of the absolute
					// DX. An intGrabNum of 1 uses the single-trolley call, and any other value
					// passes DY2 as well.
					if (Common.m_bApproach == false)
					{
						crDisp.CraneMove(Common.intDX, Common.intDY, false);
					}
					else
					{
						crDisp.CraneMove(Common.intGapDx, Common.intDY, false);
					}
				}
				else
				{
					if (Common.m_bApproach == false)
					{
						crDisp.CraneMove2(Common.intDX, Common.intDY, Common.intDY2, false);
					}
					else
					{
						crDisp.CraneMove2(Common.intGapDx, Common.intDY, Common.intDY2, false);
					}
				}
			}
			catch (Exception ex)
			{
				// The error is only logged; labels already updated in this call keep their new
				// values.
				strLogMsg = "NavigatorDisp()메서드 Exception Message[" + ex.Message.ToString() + "] ";
				log.LogErrorWrite(TASK, strLogMsg); 
			}
		}

		/// <summary>
		/// Interpolates tong height linearly from the first material width, between (intMaxwidth,
		/// intMaxTong) and (intMinwidth, intMinTong). For example, with tong values 100 and 300 and
		/// widths 2000 and 1000, a width of 1500 gives 200.
		/// </summary>
		private int TongHeight()
		{
			int returnValue = 0;
			try
			{
				returnValue = Convert.ToInt32(((intMinTong - intMaxTong) * (jisi.dblMAT_WTH[0] - intMaxwidth)) / (intMinwidth - intMaxwidth) + intMaxTong);
			}
			catch (Exception ex)
			{
				strLogMsg = "TongHeight()메서드 Exception Message[" + ex.Message.ToString() + "] ";
				log.LogErrorWrite(TASK, strLogMsg); 
			}
			// If the calculation throws, the error is logged and 0 is returned.
			return returnValue;
		}
	}
}
