using System;
using System.Text;

namespace CaldaZa
{
	public static class CNumberPlateHelper
	{
		public static string DejoinNumberPlate(string np)
		{
			string result = string.Empty;
			result += '\u202E';
			for (int i = 0; i < np.Length; i ++)
			{
				result = result + np[i] + '\u200C';
			}
			return result;
		}
		public static string RemoveControlCharacters(string inpString)
		{
			string result = string.Empty;
			for (int i = 0; i < inpString.Length; i++)
			{
				if (0x202E != inpString[i] && 0x200C != inpString[i])
				{
					result += inpString[i];
				}
			}
			return result;
		}

		public static string ConvertToArabicNumerals(string input)
		{
			var UTF8 = new UTF8Encoding();
			var Decoder = UTF8.GetDecoder();
			var sb = new StringBuilder();
			char[] charArray = new char[1];
			var bytes = new byte[]{0xD9, 0xA0};
			
			foreach (char i in input.ToCharArray())
			{
				if (Char.IsDigit(i))
				{
					// The second byte is 0xA0 plus the digit value, so '7' gives D9 A7, which
					// decodes to one char.
					bytes[1] = Convert.ToByte(0xA0 + Char.GetNumericValue(i));
					Decoder.GetChars(bytes, 0, 2, charArray, 0);
					sb.Append(charArray[0]);
				}
				else
				{
					sb.Append(i);
				}
			}
			return sb.ToString();
		}

		public static string ConcatToString(string s, char c)
		{
			if (Char.IsLetterOrDigit(c))
			{
				if (s == string.Empty)
				{
					s = "\u202E";
				}
				s = s + "\u200C" + c;
			}
			return s;
		}
	}
}
