// Stand-in for the height PLC (CLTS PlcPort): MC protocol 3E frames in ASCII over TCP, with a
// memory of D words that batch reads (0401) and batch writes (1401) use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;
using System.Text;

namespace Stubs
{
	static class HeightPlc
	{
		static readonly Dictionary<int, string> dicWord = new Dictionary<int, string>();

		// A word as CLTS handles it: 4 characters ("1" is stored as "0001").
		public static void Set(int intAddr, string strValue)
		{
			if (strValue.Length > 4) throw new ArgumentException("a word is 4 characters");
			lock (dicWord) dicWord[intAddr] = strValue.PadLeft(4, '0');
		}

		static string Get(int intAddr)
		{
			lock (dicWord) return dicWord.ContainsKey(intAddr) ? dicWord[intAddr] : "0000";
		}

		// The 11 words timer4 reads.
		public static string Describe()
		{
			StringBuilder sb = new StringBuilder("D300-D310");
			for (int i = 300; i <= 310; i++) sb.Append(' ').Append(Get(i));
			return sb.ToString();
		}

		public static void Start()
		{
			Program.Serve("PLC", Settings.GW_HEIGHT_PLC_PORT, Handle);
		}

		// A request is subheader "5000", network 2, PC 2, I/O 4, station 2, then a 4 hex-digit
		// length counting the characters after it (CPU timer 4, command 4, subcommand 4, device
		// "D*", head address 6 decimal digits, points 4 hex digits, and for a write the words).
		static void Handle(NetworkStream ns)
		{
			int intLen;
			Program.Frames(ns, "5000", 18, strHead => int.TryParse(strHead.Substring(14, 4), NumberStyles.HexNumber, null, out intLen) ? 18 + intLen : 0,
				strReq => Program.Send(ns, Answer(strReq)));
		}

		// Answer: "D000" + the request's network, PC, I/O and station + a 4 hex-digit length of
		// what follows + end code "0000" + the words read (none for a write). An error gives its end
		// code and the error information (the route, command and subcommand of the request).
		static string Answer(string strReq)
		{
			string strRoute = strReq.Substring(4, 10);
			string strCmd = strReq.Length >= 30 ? strReq.Substring(22, 8) : "";
			int intAddr, intPoints;
			if (strReq.Length < 42 || strReq.Substring(30, 2) != "D*"
				|| !int.TryParse(strReq.Substring(32, 6), out intAddr)
				|| !int.TryParse(strReq.Substring(38, 4), NumberStyles.HexNumber, null, out intPoints))
			{
				return Error(strReq, "C059");
			}
			if (strCmd == "04010000")
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < intPoints; i++) sb.Append(Get(intAddr + i));
				return "D000" + strRoute + (4 + sb.Length).ToString("X4") + "0000" + sb;
			}
			if (strCmd == "14010000")
			{
				string strData = strReq.Substring(42);
				if (strData.Length != intPoints * 4) return Error(strReq, "C061");
				for (int i = 0; i < intPoints; i++) Set(intAddr + i, strData.Substring(i * 4, 4));
				Program.Log("PLC", "write D" + intAddr + ".." + (intAddr + intPoints - 1) + " = " + strData);
				return "D000" + strRoute + "0004" + "0000";
			}
			return Error(strReq, "C059");
		}

		static string Error(string strReq, string strCode)
		{
			Program.Log("PLC", "error " + strCode + " for [" + strReq + "]");
			string strInfo = strReq.Substring(4, 10) + (strReq.Length >= 30 ? strReq.Substring(22, 8) : "").PadRight(8, '0');
			return "D000" + strReq.Substring(4, 10) + (4 + strInfo.Length).ToString("X4") + strCode + strInfo;
		}
	}
}
