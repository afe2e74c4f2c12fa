using System.Runtime.InteropServices;

namespace CLTS
{
	/// <summary>
	/// Wraps the kernel32 Beep call. The default is a 3000 Hz tone lasting 1000 ms.
	/// </summary>
	public class BeepSound
	{
		/// <summary>
		/// Beep 소리 출력
		/// </summary>
		/// <param name="n"> 주파수(Hz 단위) </param>
		/// <param name="m"> 재생시간(mSec 단위)</param>
		/// <returns></returns>
		[DllImport("kernel32.dll", EntryPoint = "Beep")]
		public static extern bool Beep(int n,int m);
		//주파수 3000	//재생시간 1초
		private	int intFrequency = 3000;
		private	int intSec = 1000;
        
		public BeepSound() { }

		public BeepSound(int intFrequency, int intSec)
		{
			this.intFrequency = intFrequency;
			this.intSec = intSec;
		}

		public void BeepStart()
		{
			// Beep blocks the calling thread for the whole duration.
			Beep(intFrequency, intSec);
		}
		public void BeepStart(int intFrequency, int intSec)
		{
			Beep(intFrequency, intSec);
		}
		public int Frequency
		{
			get{return this.intFrequency; }
			set{this.intFrequency = value; }
		}

		public int Sec
		{
			get{return this.intSec; }
			set{this.intSec = value; }
		}
	}
}
