// Stand-in for the yard host (L2 server) that CLTS's TcpYard connects to: it answers the crane's
// YPPCR messages with YPPCS orders and results, taking the work orders from orders.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
	static class YardHost
	{
		// The YPPCS01 body after EQP_CD, in the order and widths of TcRcvJisi (CLTS/src/TcRcv.cs,
		// read by EditRcvJisi.TcEdit). '#' marks a number (right-aligned, '0' filled), "*10" ten
		// fields NAME, NAME2..NAME10 (or NAME1..NAME10 when the name ends in 1).
		const string LAYOUT = "OP_TP 1,SCHE_CD 8,SCHE_NAME 20,CR_OP_INDI_ID 18,CR_INDI_T_SHT #2,"
			+ "CR_INDI_T_WGT #7,CR_INDI_T_THK #7,CR_MAX_WTH #5,CR_MAX_LEN #7,SCH_RMD_CNT #2,GRAB_CLS 1,"
			+ "GRAB_USE_CLS 1,GRAB1_NBLD_INDI_LEN #4,GRAB2_NBLD_INDI_LEN #4,MT_CNT #2,M_T_No1 10*10,"
			+ "UP_LOAD_LOC 10,UP_DAN 2,UP_CVRING_ALW #7,UP_CVRING_ALW_MAX #5,UP_CVRING_ALW_MIN #5,"
			+ "UP_CSW_ALW #5,UP_CSW_ALW1 #5,UP_CSW_ALW2 #5,UP_CSW_ALW_MAX #5,UP_CSW_ALW_MIN #5,"
			+ "UP_HEIT #5,UP_HEIT_ALW_MAX #5,UP_HEIT_ALW_MIN #5,"
			+ "DOWN_LOAD_LOC 10,DOWN_DAN 2,DOWN_CVRING_ALW #7,DOWN_CVRING_ALW_MAX #5,DOWN_CVRING_ALW_MIN #5,"
			+ "DOWN_CSW_ALW #5,DOWN_CSW_ALW1 #5,DOWN_CSW_ALW2 #5,DOWN_CSW_ALW_MAX #5,DOWN_CSW_ALW_MIN #5,"
			+ "DOWN_HEIT #5,DOWN_HEIT_ALW_MAX #5,DOWN_HEIT_ALW_MIN #5,"
			+ "TR_EQP_CD 6,TR_STOP_LOC 1,CAR_WK_CLS 1,CAR_NO 10,TRN_EQP_CD 6,CAR_ORD_SHT #2,CAR_REM_SHT #2,"
			+ "MATL_NO 10*10,MAT_WGT #5*10,MAT_THK #6*10,MAT_WTH #5*10,MAT_LEN #7*10,"
			+ "NEXT_SCHE_CD 8,NEXT_SCHE_NAME 20,NEXT_UP_LOAD_LOC 10,NEXT_UP_DAN 2,NEXT_DOWN_LOAD_LOC 10,"
			+ "NEXT_DOWN_DAN 2,Filler3 10,NEXT_INDI_T_SHT #2,NEXT_INDI_T_WGT #7,NEXT_INDI_T_THK #7,"
			+ "NEXT_MAX_WTH #5,NEXT_MAX_LEN #7,TOP_MATL_NO 10";

		static readonly List<string> lstField = new List<string>();
		static readonly Dictionary<string, int> dicWidth = new Dictionary<string, int>();
		static readonly HashSet<string> setNumber = new HashSet<string>();
		static readonly List<Dictionary<string, string>> lstJob = new List<Dictionary<string, string>>();

		static readonly object lockJob = new object();
		static int intJob = -1;				// index of the current job in lstJob
		static string strPhase = "";		// "pick" (pick order out), "put" (put order out) or "" (done)
		static string strLastPosi = "";

		static YardHost()
		{
			foreach (string strItem in LAYOUT.Split(','))
			{
				string[] arr = strItem.Split(' ');
				string[] arrWidth = arr[1].TrimStart('#').Split('*');
				int intCount = arrWidth.Length > 1 ? int.Parse(arrWidth[1]) : 1;
				for (int i = 1; i <= intCount; i++)
				{
					string strName = arr[0];
					if (i > 1) strName = strName.EndsWith("1") ? strName.Substring(0, strName.Length - 1) + i : strName + i;
					lstField.Add(strName);
					dicWidth[strName] = int.Parse(arrWidth[0]);
					if (arr[1].StartsWith("#")) setNumber.Add(strName);
				}
			}
		}

		// orders.txt: KEY=value lines before the first JOB line go into every job; each JOB line
		// starts a job. Keys are TcRcvJisi field names, plus UP_X/UP_Y/UP_Y2/UP_Z (and DOWN_) for the
		// coordinates in mm and SLAB=material,weight kg,thickness mm,width mm,length mm.
		public static void Load(string strPath)
		{
			Dictionary<string, string> dicDefault = new Dictionary<string, string>(), dicJob = dicDefault;
			string[] arrLine = File.ReadAllLines(strPath);
			for (int i = 0; i < arrLine.Length; i++)
			{
				string strLine = arrLine[i].Trim();
				if (strLine == "" || strLine.StartsWith("#")) continue;
				if (strLine == "JOB")
				{
					lstJob.Add(dicJob = new Dictionary<string, string>(dicDefault));
					dicJob["CR_INDI_T_SHT"] = "0";
					continue;
				}
				int intEq = strLine.IndexOf('=');
				try { Put(dicJob, strLine.Substring(0, Math.Max(intEq, 0)).Trim(), strLine.Substring(intEq + 1).Trim()); }
				catch (Exception e) { throw new FormatException(strPath + ":" + (i + 1) + ": " + e.Message); }
			}
			foreach (Dictionary<string, string> dic in lstJob)
			{
				// HmiScreen.JisiDisp reads slab [sheets - 1] and [sheets], so 1 to 9 slabs.
				if (!dic.ContainsKey("SCHE_CD") || !dic.ContainsKey("CR_OP_INDI_ID") || Int(dic, "CR_INDI_T_SHT") < 1 || Int(dic, "CR_INDI_T_SHT") > 9)
					throw new FormatException(strPath + ": each JOB needs SCHE_CD, CR_OP_INDI_ID and 1 to 9 SLAB lines");
			}
			if (lstJob.Count == 0) throw new FormatException(strPath + ": no JOB");
			Program.Log("L2", lstJob.Count + " work orders from " + strPath);
		}

		static void Put(Dictionary<string, string> dic, string strKey, string strValue)
		{
			if (strKey == "SLAB")
			{
				string[] arr = strValue.Split(',');
				if (arr.Length != 5) throw new FormatException("SLAB=material,weight,thickness,width,length");
				int intNo = Int(dic, "CR_INDI_T_SHT") + 1;
				string strNo = intNo == 1 ? "" : intNo.ToString();
				// EditRcvJisi scales thickness by 0.001 and width by 0.1.
				int intWgt = int.Parse(arr[1]), intLen = int.Parse(arr[4]);
				int intThk = (int)Math.Round(decimal.Parse(arr[2], CultureInfo.InvariantCulture) * 1000);
				int intWth = (int)Math.Round(decimal.Parse(arr[3], CultureInfo.InvariantCulture) * 10);
				Put(dic, "MATL_NO" + strNo, arr[0].Trim());
				Put(dic, "MAT_WGT" + strNo, intWgt.ToString());
				Put(dic, "MAT_THK" + strNo, intThk.ToString());
				Put(dic, "MAT_WTH" + strNo, intWth.ToString());
				Put(dic, "MAT_LEN" + strNo, intLen.ToString());
				if (intNo == 1) dic["TOP_MATL_NO"] = arr[0].Trim();
				dic["CR_INDI_T_SHT"] = intNo.ToString();
				dic["CR_INDI_T_WGT"] = (Int(dic, "CR_INDI_T_WGT") + intWgt).ToString();
				dic["CR_INDI_T_THK"] = (Int(dic, "CR_INDI_T_THK") + intThk).ToString();
				dic["CR_MAX_WTH"] = Math.Max(Int(dic, "CR_MAX_WTH"), intWth).ToString();
				dic["CR_MAX_LEN"] = Math.Max(Int(dic, "CR_MAX_LEN"), intLen).ToString();
				return;
			}
			string strSide = strKey.StartsWith("UP_") ? "UP_" : strKey.StartsWith("DOWN_") ? "DOWN_" : "";
			switch (strKey.Substring(strSide.Length))
			{
				case "X": Put(dic, strSide + "CVRING_ALW", strValue); return;
				case "Y": Put(dic, strSide + "CSW_ALW", strValue); Put(dic, strSide + "CSW_ALW1", strValue); return;
				case "Y2": Put(dic, strSide + "CSW_ALW2", strValue); return;
				case "Z": Put(dic, strSide + "HEIT", strValue); return;
			}
			if (!dicWidth.ContainsKey(strKey)) throw new FormatException("unknown field [" + strKey + "]");
			if (strValue.Length > dicWidth[strKey]) throw new FormatException(strKey + " is " + dicWidth[strKey] + " wide");
			if (setNumber.Contains(strKey) && !uint.TryParse(strValue, out uint u)) throw new FormatException(strKey + " is a number");
			dic[strKey] = strValue;
		}

		static int Int(Dictionary<string, string> dic, string strKey)
		{
			return dic.ContainsKey(strKey) ? int.Parse(dic[strKey]) : 0;
		}

		// The current order's pick or put point (mm), for the console's pick and put commands.
		public static bool Target(bool bPut, out int intX, out int intY, out int intY2)
		{
			lock (lockJob)
			{
				Dictionary<string, string> dic = intJob < 0 ? new Dictionary<string, string>() : lstJob[intJob];
				string strSide = bPut ? "DOWN_" : "UP_";
				intX = Int(dic, strSide + "CVRING_ALW");
				intY = Int(dic, strSide + "CSW_ALW1");
				intY2 = Int(dic, strSide + "CSW_ALW2");
				return intJob >= 0;
			}
		}

		public static string Describe()
		{
			lock (lockJob) return intJob < 0 ? "no order yet" : "order " + lstJob[intJob]["SCHE_CD"] + " " + (strPhase == "" ? "done" : strPhase);
		}

		public static void Start()
		{
			Program.Serve("L2", Settings.L2_PORT, Handle);
		}

		// A message: a 30-byte header whose bytes 26-29 give the body length, a 40-byte filler, the body.
		static void Handle(NetworkStream ns)
		{
			int intLen;
			Program.Frames(ns, "YPPCR", 30, strHead => int.TryParse(strHead.Substring(26, 4), out intLen) ? 70 + intLen : 0,
				strMsg => Answer(ns, strMsg.Substring(0, 7), strMsg.Substring(70)));
		}

		static string Part(string strBody, int intStart, int intLen)
		{
			return strBody.PadRight(intStart + intLen).Substring(intStart, intLen);
		}

		// Bodies as TcSnd.cs builds them: EQP_CD 6 first; YPPCR01/02/03 go on with HNDL_MODE 1,
		// OP_TP 1, SCHE_CD 8, CR_OP_INDI_ID 18; YPPCR07 with three 7-digit coordinates; YPPCR08 with
		// IL_EQP_CD 10, LOCK_CODE 1.
		static void Answer(NetworkStream ns, string strId, string strBody)
		{
			string strCrane = Part(strBody, 0, 6);
			string strIndiId = Part(strBody, 16, 18).Trim();
			if (strId != "YPPCR07") Program.Log("L2", "<- " + strId + " [" + strBody.TrimEnd() + "]");
			lock (lockJob)
			{
				bool bSame = intJob >= 0 && strIndiId == lstJob[intJob]["CR_OP_INDI_ID"].Trim();
				switch (strId)
				{
					case "YPPCR03":		// job request: the open order again, else the next one
						if (strPhase == "")
						{
							intJob = (intJob + 1) % lstJob.Count;
							strPhase = "pick";
						}
						Order(ns, strCrane, strPhase == "pick" ? "1" : "2");
						break;
					case "YPPCR01":		// pick report of the current pick order: U 0000, then its put order
						bool bPick = strPhase == "pick" && bSame;
						Reply(ns, "YPPCS03", strCrane + (bPick ? "U0000" : "U0001"));
						if (bPick) { strPhase = "put"; Thread.Sleep(300); Order(ns, strCrane, "2"); }
						break;
					case "YPPCR02":		// put report of the current put order: D 0000, the job is done
						bool bPut = strPhase == "put" && bSame;
						Reply(ns, "YPPCS03", strCrane + (bPut ? "D0000" : "D0001"));
						if (bPut) strPhase = "";
						break;
					case "YPPCR04":		// fault / repair
						Reply(ns, "YPPCS03", strCrane + "R0000");
						break;
					case "YPPCR06":		// mode change
						Reply(ns, "YPPCS03", strCrane + "M0000");
						break;
					case "YPPCR08":		// interlock set (L) or release (R): done ("Y")
						Reply(ns, "YPPCS04", Part(strBody, 0, 17) + "Y");
						break;
					case "YPPCR07":		// position report: printed when it changes
						string strPosi = "X " + Part(strBody, 6, 7) + " Y " + Part(strBody, 13, 7) + " Y2 " + Part(strBody, 20, 7);
						if (strPosi != strLastPosi) Program.Log("L2", "<- YPPCR07 position " + strPosi);
						strLastPosi = strPosi;
						break;
				}
			}
		}

		// YPPCS01 of the current job; OP_TP 1 pick, 2 put. NEXT_* come from the job after it.
		static void Order(NetworkStream ns, string strCrane, string strOpTp)
		{
			Dictionary<string, string> dicJob = new Dictionary<string, string>(lstJob[intJob]), dicNext = lstJob[(intJob + 1) % lstJob.Count];
			dicJob["OP_TP"] = strOpTp;
			dicJob["SCH_RMD_CNT"] = (lstJob.Count - 1 - intJob).ToString();
			foreach (string strKey in new string[] { "SCHE_CD", "SCHE_NAME", "UP_LOAD_LOC", "UP_DAN", "DOWN_LOAD_LOC", "DOWN_DAN" })
				if (dicNext.ContainsKey(strKey)) dicJob["NEXT_" + strKey] = dicNext[strKey];
			foreach (string strKey in new string[] { "INDI_T_SHT", "INDI_T_WGT", "INDI_T_THK", "MAX_WTH", "MAX_LEN" })
				dicJob["NEXT_" + strKey] = dicNext["CR_" + strKey];

			StringBuilder sb = new StringBuilder(strCrane);
			foreach (string strField in lstField)
			{
				string strValue = dicJob.ContainsKey(strField) ? dicJob[strField] : "";
				sb.Append(setNumber.Contains(strField) ? strValue.PadLeft(dicWidth[strField], '0') : strValue.PadRight(dicWidth[strField]));
			}
			string strSide = strOpTp == "1" ? "UP_" : "DOWN_";
			Reply(ns, "YPPCS01", sb.ToString(), (strOpTp == "1" ? "pick " : "put ") + dicJob["SCHE_CD"] + " " + dicJob["CR_OP_INDI_ID"]
				+ " at " + (dicJob.ContainsKey(strSide + "LOAD_LOC") ? dicJob[strSide + "LOAD_LOC"] : "") + " X " + Int(dicJob, strSide + "CVRING_ALW") + " Y " + Int(dicJob, strSide + "CSW_ALW1")
				+ " Y2 " + Int(dicJob, strSide + "CSW_ALW2"));
		}

		// Header: id 7 + date 10 + time 8 + system 1 + body length 4, then a 40-byte filler.
		static void Reply(NetworkStream ns, string strId, string strBody, string strNote = null)
		{
			DateTime now = DateTime.Now;
			string strMsg = strId + now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)
				+ now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + "J"
				+ strBody.Length.ToString("0000") + new string(' ', 40) + strBody;
			Program.Send(ns, strMsg);
			Program.Log("L2", "-> " + strId + " " + (strNote ?? "[" + strBody.TrimEnd() + "]"));
		}
	}
}
