// Stand-in for the load cell (CLTS LoadCellPort): streams the hoisted weight it holds.
using System;
using System.Net.Sockets;
using System.Threading;

namespace Stubs
{
	static class LoadCell
	{
		public static int intWeight = 0;	// kg

		public static void Start()
		{
			Program.Serve("LOAD", Settings.GW_DIO_PORT, Stream);
		}

		// LoadCellPort reads up to its end byte (STX when Common.intGrabNum is 1, else 'T', set from
		// radio.ini GW_GRAB_NUM) and takes bytes 0-5 as tons when byte 6 is ETX: "12.345" ETX end.
		static void Stream(NetworkStream ns)
		{
			char chEnd = Settings.intGrabNum == 1 ? '\x02' : 'T';
			while (true)
			{
				int intKg = Math.Min(Math.Max(intWeight, 0), 99999);
				Program.Send(ns, string.Format("{0:00}.{1:000}\x03{2}", intKg / 1000, intKg % 1000, chEnd));
				Thread.Sleep(250);
			}
		}
	}
}
