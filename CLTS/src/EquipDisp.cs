/*
 * Maps a device coordinate onto a panel pixel for equipment displays, keeping a fixed margin at
 * each edge and mirroring the axis by a direction flag in Common (strCraneDir for X, strCabinDir
 * for Y). Subclasses call the protected methods with the panel size and the axis maximum; failures
 * are logged rather than thrown.
 */
using System;
using System.Windows.Forms;

namespace CLTS
{
	/// <summary>
	/// EquipDisp에 대한 요약 설명입니다.
	/// </summary>
	public class EquipDisp
	{
		#region 변수 선언
		private int intXStartPoint = 20;
		private int intYStartPoint = 15;
		private int intYStartPoint2 =30;

		private const string TASK = "EQP";
		private LogManage log = new LogManage();
		#endregion

		public EquipDisp()
		{}

		protected int GetXLocation(string strCabinDir, int intScreenXMax, int intCurX, int intXMax)
		{
			int intLoc = this.intXStartPoint;
			intScreenXMax -= this.intXStartPoint * 2;

			try
			{
				// Scales into the width minus both margins: width 440, intCurX 250, intXMax 1000
				// gives 400*250/1000 = 100; with "+" that becomes 120, otherwise 100-20 = 80,
				// mirrored to 400-80 = 320. An intXMax of 0 throws, leaving the 20-px margin as
				// the result.
				intLoc = intScreenXMax * intCurX / intXMax;

				if(Common.strCraneDir.Equals("+"))
				{
					intLoc += this.intXStartPoint;
				}
				else
				{
					intLoc -= this.intXStartPoint;
					
					intLoc = intScreenXMax - intLoc;
				}
			}
			catch(Exception e)
			{
				string strLogMsg = "GetXLocation()메서드 Exception Message[" + e.Message.ToString() + "] ";
				log.LogErrorWrite(TASK,strLogMsg);
			}

			return intLoc;
		}

		protected int GetYLocation(string strCabinDir, int intScreenYMax, int intCurY, int intYMax)
		{
			int intLoc = this.intYStartPoint;
			intScreenYMax -= this.intYStartPoint * 2;

			try
			{
				// Same scaling, but the mirror is applied on "+": height 230, intCurY 250, intYMax
				// 1000 gives 50, then 50-15 = 35 and 200-35 = 165; otherwise 50+15 = 65.
				intLoc = intScreenYMax * intCurY/ intYMax;
			
				if(Common.strCabinDir.Equals("+"))
				{
					intLoc -= this.intYStartPoint;

					//좌표YMAX 기준 반전
					intLoc = intScreenYMax - intLoc;
				}
				else
				{
					intLoc += this.intYStartPoint;
				}	
			}
			catch(Exception e)
			{
				string strLogMsg = "GetYLocation()메서드 Exception Message[" + e.Message.ToString() + "] ";
				log.LogErrorWrite(TASK,strLogMsg);
			}
		
			return intLoc;
		}

		
		/// <summary>
		/// Same calculation as GetYLocation; only the logged method name differs.
		/// </summary>
		protected int GetYLocation2(string strCabinDir, int intScreenYMax, int intCurY, int intYMax)
		{
			int intLoc = this.intYStartPoint;
			intScreenYMax -= this.intYStartPoint * 2;

			try
			{
				intLoc = intScreenYMax * intCurY/ intYMax;
			
				if(Common.strCabinDir.Equals("+"))
				{
					intLoc -= this.intYStartPoint;

					//좌표YMAX 기준 반전
					intLoc = intScreenYMax - intLoc;
				}
				else
				{
					intLoc += this.intYStartPoint;
				}	
			}
			catch(Exception e)
			{
				string strLogMsg = "GetYLocation2()메서드 Exception Message[" + e.Message.ToString() + "] ";
				log.LogErrorWrite(TASK,strLogMsg);
			}
		
			return intLoc;
		}
	}//public class EquipDisp
}
