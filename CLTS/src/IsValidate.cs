using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace CLTS
{
	/// <summary>
	/// IsValidate에 대한 요약 설명입니다.
	/// </summary>
	public class IsValidate
	{
		/// <summary>
		/// 문자열이 날짜 형식인지 판단한다. true/false 값을 반환함.
		/// </summary>
		public bool IsDateValidate(string strDate)
		{
			// Any text DateTime.Parse accepts under the current culture counts as a date.
			bool result = false;
			try
			{
				DateTime objDate = DateTime.Parse(strDate);
				result = true;
			}
			catch{}

			return result;
		}

		/// <summary>
		/// 문자열을 날짜 형식으로 형변환시킴
		/// 날짜 형식이 올바르지 않으면 시스템 기본 날짜(DateTime.Now)를 반환함.
		/// </summary>
		public DateTime IsDateTimeFormat(object strData)
		{
			// Lengths other than 14, 16 or 19, and any parse failure, return the current time
			// instead of an error.
			DateTime result = DateTime.Now;

			try
			{
				string sData = Convert.ToString(strData);
				int intLen = sData.Length;

				switch(intLen)
				{
					case 14:
						// Length 14 is read as yyyyMMddHHmmss: "20240131235959" becomes 2024-01-31
						// 23:59:59.
						result = Convert.ToDateTime(string.Format("{0}-{1}-{2} {3}:{4}:{5}",sData.Substring(0,4),sData.Substring(4,2),sData.Substring(6,2),
							sData.Substring(8,2),sData.Substring(10,2),sData.Substring(12,2)));
						break;

					case 16:
					case 19:
						result = Convert.ToDateTime(sData);
						break;
				}
			}
			catch{}

			return result;
		}

		/// <summary>
		/// 숫자 형식인지 판단한다. true/false를 반환함.
		/// </summary>
		public bool IsNumericValidate(object strData)
		{
			bool result = false;

			try
			{
				Regex reg = new Regex(@"^[-,+,.,0-9]");

				if(reg.IsMatch(Convert.ToString(strData)))
				{
					Convert.ToDouble(strData);
					result = true;
				}
			}
			catch{}

			return result;
		}

		/// <summary>
		/// 문자열을 bool로 형변환시킴
		/// 기본 false를 반환함.
		/// </summary>
		public bool IsBooleanFormat(object strData)
		{
			return IsBooleanValidate(Convert.ToString(strData),false);
		}
		
		/// <summary>
		/// 문자열을 bool로 형변환시킴
		/// 지정된 기본 값을 반환함.
		/// </summary>
		public bool IsBooleanFormat(object strData,bool bDefault)
		{
			return IsBooleanValidate(Convert.ToString(strData),bDefault);
		}

		/// <summary>
		/// 문자열을 bool로 형변환시킴
		/// 변환할 수 없거나 빈 문자열이면 지정된 기본값을 반환함.
		/// </summary>
		public bool IsBooleanValidate(string strData, bool bDefault)
		{
			try
			{
				// A null string throws inside the try, so null also yields the default.
				if(strData.Equals(""))
				{
					return bDefault;
				}
				bDefault = Convert.ToBoolean(strData);
				
			}
			catch{}

			return bDefault;
		}
		/// <summary>
		/// string 숫자를 int형으로 변환함. defult 값은 0이다.
		/// </summary>
	
		public int IsIntegerFormat(object strData)
		{
			// Convert.ToInt32 rounds half to even: "2.5" gives 2, "3.5" gives 4.
			return Convert.ToInt32(IsNumericFormat(Convert.ToString(strData),0));
		}

		/// <summary>
		/// string 숫자를 int형으로 변환함. 값에 문제가 있을 경우 defult 값은 지정해 준 값이다.
		/// </summary>
		public int IsIntegerFormat(object strData, int intDefault)
		{
			return Convert.ToInt32(IsNumericFormat(Convert.ToString(strData), intDefault));
		}

		/// <summary>
		/// 문자열을 double 형으로 변환시킴.
		/// 실패시 기본값 0 반환.
		/// </summary>
		/// <param name="strData">형변환하려는 문자열</param>
		/// <returns>문자열이 double 형으로 변환되서 반환</returns>
		public double IsDoubleFormat(object strData)
		{
			return IsNumericFormat(Convert.ToString(strData),0);
		}

		/// <summary>
		/// 문자열을 double 형으로 변환시킴.
		/// 실패시 지정된 기본값 반환.
		/// </summary>
		/// <param name="strData">형변환하려는 문자열</param>
		/// <param name="dblDefault">디폴트 값</param>
		/// <returns>문자열이 double 형으로 변환되서 반환</returns>
		public double IsDoubleFormat(object strData, double dblDefault)
		{
			return IsNumericFormat(Convert.ToString(strData),dblDefault);
		}

		/// <summary>
		/// 문자열을 숫자형으로 변환 시킴
		/// </summary>
		/// <param name="strData">검사 하려는 문자열</param>
		/// <param name="dblDefault">기본으로 설정할 수</param>
		/// <returns>숫자로 형변환된 값을 반환함.</returns>
		/// <remarks>숫자형태가 아닐시 기본 값을 반환함.</remarks>
		public double IsNumericFormat(string strData, double dblDefault)
		{
			try
			{
				// Text failing the first-character check or the parse returns dblDefault
				// unchanged.
				Regex reg = new Regex(@"^[-,+,.,0-9]");

				if(reg.IsMatch(strData))
				{
					dblDefault = Convert.ToDouble(strData);
				}
			}
			catch{}

			return dblDefault;
		}

		/// <summary>
		/// 숫자형태이면 숫자 문자열로 반환하고, 아니면 빈 문자열을 반환한다.
		/// </summary>
		/// <param name="strData"></param>
		/// <returns></returns>
		public string IsNumericNull(string strData)
		{
			string strReturnValue = "";
			try
			{
				// Blank or whitespace text returns the empty string without a parse attempt.
				if(!strData.Trim().Equals(""))
				{
					Regex reg = new Regex(@"^[-,+,.,0-9]");

					if(reg.IsMatch(strData))
					{
						strReturnValue = Convert.ToDouble(strData).ToString();
					}
				}
			}
			catch{}

			return strReturnValue;
		}

		/// <summary>
		/// 문자열의 지정 위치 이후(길이가 짧으면 전체)를 int형으로 변환함.
		/// </summary>
		public int StrToInt(string strVal, int intLen)
		{
			// intLen is the number of leading characters skipped; a shorter string is parsed
			// whole. Non-numeric or blank text gives 0, and a decimal is rounded.
			if (strVal.Length < intLen) 
				return this.IsIntegerFormat(this.IsNumericNull(strVal));
			return this.IsIntegerFormat(this.IsNumericNull(strVal.Substring(intLen)));
		}
	}
}
