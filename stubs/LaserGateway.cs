// Stand-in for the laser gateway: the DX, DY and DY2 distance lasers (CLTS DxPort, DyPort, DyPort2)
// and the DZ and DZ2 height lasers (DzPort, DzPort2). It holds the crane's position in mm.
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
	static class LaserGateway
	{
		public static int intX = 30000;
		public static int intY = 15000;
		public static int intY2 = 21000;
		public static int intZ = 8000;
		public static int intZ2 = 8000;

		public static void Start()
		{
			Program.Serve("DX", Settings.GW_DX_PORT, ns => Stream(ns, () => intX));
			Program.Serve("DY", Settings.GW_DY1_PORT, ns => Stream(ns, () => intY));
			// CLTS mirrors DY2 (Common.strLaserYDir2 "-": intMaxDY - reading), so this laser reads
			// from the far end of the runway.
			Program.Serve("DY2", Settings.GW_DY2_PORT, ns => Stream(ns, () => Settings.intMaxDY - intY2));
			Program.Serve("DZ", Settings.GW_DZ1_PORT, ns => Height(ns, "DZ", false));
			Program.Serve("DZ2", Settings.GW_DZ2_PORT, ns => Height(ns, "DZ2", true));
		}

		// DxPort/DyPort take one reading per '\n' and keep only its digits: "12.345" is 12345 mm.
		static void Stream(NetworkStream ns, Func<int> fnMm)
		{
			while (true)
			{
				int intMm = Math.Max(0, fnMm());
				Program.Send(ns, string.Format("{0}.{1:000}\n", intMm / 1000, intMm % 1000));
				Thread.Sleep(250);
			}
		}

		// Frames are STX + text + ETX + check character (XOR of the text and ETX). The poll
		// (text 010000101C00002000001) is answered with STX + 22 characters: the first 14 of the
		// poll text and the height as 8 hex digits (DzRecv reads them at 14-21) + ETX + check.
		// The reset frame (command 03 at text 4-5) sets the height to 0.
		static void Height(NetworkStream ns, string strPeer, bool bSecond)
		{
			StringBuilder sbText = null;
			int intByte;
			while ((intByte = ns.ReadByte()) >= 0)
			{
				if (intByte == 0x02) { sbText = new StringBuilder(); continue; }
				if (sbText == null) continue;
				if (intByte != 0x03) { sbText.Append((char)intByte); continue; }
				string strText = sbText.ToString();
				sbText = null;
				int intCheck = ns.ReadByte();
				if (intCheck != Check(strText))
				{
					Program.Log(strPeer, "bad check character in [" + strText + "]");
					continue;
				}
				if (strText.Length >= 6 && strText.Substring(4, 2) == "03")
				{
					if (bSecond) intZ2 = 0; else intZ = 0;
					Program.Log(strPeer, "reset: height 0");
					continue;
				}
				int intMm = bSecond ? intZ2 : intZ;
				string strReply = strText.PadRight(14, '0').Substring(0, 14) + ((uint)intMm).ToString("X8");
				Program.Send(ns, "\x02" + strReply + "\x03" + (char)Check(strReply));
			}
		}

		static int Check(string strText)
		{
			int intXor = 0x03;
			foreach (char ch in strText) intXor ^= ch;
			return intXor;
		}
	}
}
