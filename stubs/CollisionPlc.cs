// Stand-in for the collision PLC (CLTS PlcCollisionDetection): answers each set of seven flags
// (CD0..CD6) with its state "YHRCD" + the seven digits, which PlcCDRecv reads.
using System.Net.Sockets;

namespace Stubs
{
	static class CollisionPlc
	{
		public static string strState = "0000000";

		public static void Start()
		{
			Program.Serve("CD", Settings.GW_PLC_CD_PORT, Handle);
		}

		static void Handle(NetworkStream ns)
		{
			Program.Frames(ns, "", 7, strHead => 7, strFlags =>
			{
				strState = strFlags;
				Program.Log("CD", "<- flags " + strFlags);
				Program.Send(ns, "YHRCD" + strFlags);
			});
		}
	}
}
