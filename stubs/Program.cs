// Stand-in launcher: starts every outside peer of CLTS on 127.0.0.1 (yard host L2 server, laser
// gateway DX/DY/DY2/DZ/DZ2, load cell, height PLC, collision PLC) and reads console commands that
// change the state they report.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
	static class Settings
	{
		// The ports of CLTS/radio.ini [NETWORK].
		public const string IP = "127.0.0.1";
		public const int L2_PORT = 6001, GW_DX_PORT = 6011, GW_DY1_PORT = 6012, GW_DY2_PORT = 6013,
			GW_DZ1_PORT = 6014, GW_DZ2_PORT = 6015, GW_DIO_PORT = 6016, GW_HEIGHT_PLC_PORT = 6021, GW_PLC_CD_PORT = 6022;

		// radio.ini MAX_FORWARD_CRD: the DY2 laser reads from the far end (see LaserGateway).
		public static int intMaxDY = 30000;
		// radio.ini GW_GRAB_NUM: it decides the byte that ends a load cell frame (see LoadCell).
		public static int intGrabNum = 2;
		public static string strOrders = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "orders.txt");
	}

	static class Program
	{
		static readonly object lockLog = new object();

		static int Main(string[] args)
		{
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--orders") Settings.strOrders = args[i + 1];
				else if (args[i] == "--grab") Settings.intGrabNum = int.Parse(args[i + 1]);
				else if (args[i] == "--maxdy") Settings.intMaxDY = int.Parse(args[i + 1]);
				else { Console.Error.WriteLine("usage: Stubs.exe [--orders FILE] [--grab 1|2] [--maxdy MM]"); return 2; }
			}
			try
			{
				YardHost.Load(Settings.strOrders);
				YardHost.Start(); LaserGateway.Start(); LoadCell.Start(); HeightPlc.Start(); CollisionPlc.Start();
			}
			catch (Exception e) { Console.Error.WriteLine("stubs: " + e.Message); return 1; }
			Console.WriteLine("commands: x|y|y2|z|z2 MM (or +MM/-MM) | w KG | plc D300 VALUE | pick | put | s (show) | q (quit)");

			string strLine;
			while ((strLine = Console.ReadLine()) != null)
			{
				try { if (!Command(strLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))) return 0; }
				catch (Exception e) { Console.WriteLine("? " + e.Message); }
			}
			// No console (started in the background): keep serving.
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		// One console command; false ends the program.
		static bool Command(string[] arrWord)
		{
			if (arrWord.Length == 0) return true;
			string strCmd = arrWord[0].ToLowerInvariant();
			switch (strCmd)
			{
				case "x": LaserGateway.intX = Value(LaserGateway.intX, arrWord); break;
				case "y": LaserGateway.intY = Value(LaserGateway.intY, arrWord); break;
				case "y2": LaserGateway.intY2 = Value(LaserGateway.intY2, arrWord); break;
				case "z": LaserGateway.intZ = Value(LaserGateway.intZ, arrWord); break;
				case "z2": LaserGateway.intZ2 = Value(LaserGateway.intZ2, arrWord); break;
				case "w": LoadCell.intWeight = Value(LoadCell.intWeight, arrWord); break;
				case "plc":
					if (arrWord.Length != 3) throw new ArgumentException("plc D300 VALUE");
					HeightPlc.Set(int.Parse(arrWord[1].TrimStart('D', 'd')), arrWord[2]);
					break;
				case "pick":
				case "put":
					int intX, intY, intY2;
					if (!YardHost.Target(strCmd == "put", out intX, out intY, out intY2)) throw new ArgumentException("no current order");
					LaserGateway.intX = intX; LaserGateway.intY = intY; LaserGateway.intY2 = intY2;
					break;
				case "s": break;
				case "q": return false;
				default: throw new ArgumentException("unknown command " + strCmd);
			}
			Show();
			return true;
		}

		// "N" sets the value, "+N" / "-N" moves it.
		static int Value(int intOld, string[] arrWord)
		{
			if (arrWord.Length != 2) throw new ArgumentException(arrWord[0] + " needs one number");
			int intNew = int.Parse(arrWord[1]);
			return arrWord[1].StartsWith("+") || arrWord[1].StartsWith("-") ? intOld + intNew : intNew;
		}

		static void Show()
		{
			Console.WriteLine(string.Format("X {0} Y {1} Y2 {2} Z {3} Z2 {4} mm, weight {5} kg | {6} | PLC {7} | CD {8}",
				LaserGateway.intX, LaserGateway.intY, LaserGateway.intY2, LaserGateway.intZ, LaserGateway.intZ2,
				LoadCell.intWeight, YardHost.Describe(), HeightPlc.Describe(), CollisionPlc.strState));
		}

		public static void Log(string strPeer, string strMsg)
		{
			lock (lockLog) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " [" + strPeer + "] " + strMsg);
		}

		// Sends a whole message in one write (ASCII, one byte per character).
		public static void Send(NetworkStream ns, string strMsg)
		{
			byte[] bytMsg = Encoding.ASCII.GetBytes(strMsg);
			ns.Write(bytMsg, 0, bytMsg.Length);
		}

		// Reads the stream and cuts it into frames that start with strMark. fnLength gives a frame's
		// whole length from its first intHead characters (less than intHead when they are wrong).
		public static void Frames(NetworkStream ns, string strMark, int intHead, Func<string, int> fnLength, Action<string> onFrame)
		{
			Encoding latin1 = Encoding.GetEncoding(28591);		// one character per byte
			byte[] bytRead = new byte[4096];
			string strBuf = "";
			int intRead;
			while ((intRead = ns.Read(bytRead, 0, bytRead.Length)) > 0)
			{
				strBuf += latin1.GetString(bytRead, 0, intRead);
				while (true)
				{
					int intPos = strBuf.IndexOf(strMark);
					strBuf = strBuf.Substring(intPos < 0 ? Math.Max(strBuf.Length - strMark.Length + 1, 0) : intPos);
					if (intPos < 0 || strBuf.Length < intHead) break;
					int intLen = fnLength(strBuf.Substring(0, intHead));
					if (intLen < intHead) { strBuf = strBuf.Substring(1); continue; }
					if (strBuf.Length < intLen) break;
					onFrame(strBuf.Substring(0, intLen));
					strBuf = strBuf.Substring(intLen);
				}
			}
		}

		// Listens on the port and runs the handler on its own thread for each client CLTS connects.
		public static void Serve(string strPeer, int intPort, Action<NetworkStream> handler)
		{
			TcpListener listener = new TcpListener(IPAddress.Parse(Settings.IP), intPort);
			listener.Start();
			new Thread(() =>
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					client.NoDelay = true;
					Log(strPeer, "connected " + client.Client.RemoteEndPoint);
					new Thread(() =>
					{
						try { handler(client.GetStream()); }
						catch (Exception) { }		// the link broke
						Log(strPeer, "disconnected");
						client.Close();
					}) { IsBackground = true }.Start();
				}
			}) { IsBackground = true }.Start();
		}
	}
}
