/*
 * Encodes and decodes a 20-character key that packs a 32-bit hash, the creation date and hour, and
 * 40 bits of caller data. SWKeyCreate lays these parts out as a 100-bit string in a fixed
 * interleaving, then writes it as 20 five-bit letters. SWKeyParse turns the letters back into bits
 * and walks the same interleaving to split them again, so both loops must stay identical.
 * GetStableHash hashes a string the same way on every run.
 */
using System;

namespace CaldaZa
{
	public static class cKeyUtil
	{
		public static string GetHWKey()
		{
			return "";
		}

		/// <summary>
		/// Runs over the UTF-16 little-endian bytes of s, two per character, adding each byte and
		/// mixing with shifts and xors, then applies a final mix. Arithmetic wraps modulo 2^32, and
		/// a null s makes GetBytes throw.
		/// </summary>
		public static UInt32 GetStableHash(string s)
		{
			UInt32 hash = 0;
			foreach (var c in System.Text.UnicodeEncoding.Unicode.GetBytes(s))
			{
				hash += c;
				hash += (hash << 10);
				hash ^= (hash >> 6);
			}
			hash += (hash << 3);
			hash ^= (hash >> 11);
			hash += (hash << 15);
			return hash;
		}

		/// <summary>
		/// Pads with leading zeros up to length but never truncates: 5 with length 4 gives 0101,
		/// while a wider value keeps all its bits.
		/// </summary>
		public static string GetBitStringFromUint(UInt32 value, int length)
		{
			string s;
			s = Convert.ToString((long)value, 2);
			while (s.Length < length)
				s = "0" + s;
			return s;
		}
		public static UInt32 GetUintFromBitString(string bitstring)
		{
			UInt32 i;
			i = Convert.ToUInt32(bitstring, 2);
			return i;
		}

		/// <summary>
		/// Maps 0–8 to '1'–'9' (49 is '1') and 9–31 to 'A'–'W' (9 + 56 is 65, 'A'). Anything above
		/// 31 gives '@'.
		/// </summary>
		public static char GetLetterFromUint(UInt32 value)
		{
			char t = '0';
			if (value < 0 || value > 31)
				return '@';

			if (value >= 0 && value <= 8)
				t = (char)(value + 49);
			else if (value >= 9 && value <= 31)
				t = (char)(value + 56);

			return t;
		}
		/// <summary>
		/// Reverses GetLetterFromUint for '1'–'9' and 'A'–'W'. Any other character outside 1–9 and
		/// A–Z, including '0' and lower case, gives 32.
		/// </summary>
		public static UInt32 GetUintFromLetter(char letter)
		{
			UInt32 t = 32;
			if ((letter < '1' || letter > '9') && (letter < 'A' || letter > 'Z'))
				return 32;

			if (letter >= '1' && letter <= '9')
				t = (uint)(letter - 49);
			else if (letter >= 'A' && letter <= 'Z')
				t = (uint)(letter - 65 + 9);

			return t;
		}

		
		/// <summary>
		/// Puts the 25 date bits (11 year, 4 month, 5 day, 5 hour, from the local clock) in front
		/// of sData padded with leading zeros to 40 characters, giving 65 data bits. sData must
		/// contain only '0' and '1', or the letter conversion throws.
		/// </summary>
		public static string SWKeyCreate(UInt32 nHWKeyHash, string sData)
		{
			string sBit = "";
			string sPattern = "";

			string sChar = "";

			// 11bit Jahr, 4bit Monat, 5bit Tag, 5bit Stunde 
			string sDate = GetBitStringFromUint((UInt32)DateTime.Now.Year, 11);
			sDate += GetBitStringFromUint((UInt32)DateTime.Now.Month, 4);
			sDate += GetBitStringFromUint((UInt32)DateTime.Now.Day, 5);
			sDate += GetBitStringFromUint((UInt32)DateTime.Now.Hour, 5);
			//40 bit daten im sData-String
			// hwkey hash

			string sHWKey = GetBitStringFromUint(nHWKeyHash, 32);

			while (sData.Length < 40)
				sData = "0" + sData;

			sData = sDate + sData;

			int iData = 0;
			int iHWKey = 0;
			int iPattern = 1;

			// Positions 25, 50 and 75 hold a fixed 1 and shift which residue modulo 3 takes a hash
			// bit: 1, then 2, then 0, then 1 again. That yields 8 hash bits per quarter, 32 in
			// all. The other 65 positions, position 100 included, take the data bits in order.
			for (int x=1; x < 101; x++)
			{
				//Protection
				if (x > 1 && x % 25 == 0 && x != 100)
				{
					sBit += "1";
					sPattern += "R\r\n";
					iPattern++;
					if (iPattern >= 3)
						iPattern = 0;
				}
				else
				{
					//HWKey-Hash
					if (x % 3 == iPattern && x != 100)
					{	
						sBit = sBit + sHWKey[iHWKey];
						iHWKey++;
						sPattern = sPattern + "H"; 
					}
						//data
					else
					{
						sBit = sBit + sData [iData];
						iData++;
						sPattern = sPattern + "D"; 
					}
				}
			}
			
			// aus obigem string 20 5-bit-zahlen machen
			string sTemp = "";
			// Every fifth bit closes a group, so the 100 bits become 20 letters, with the most
			// significant bit first in each group.
			for(int x = 1; x < 101; x++)
			{
				sTemp = sTemp + sBit[x-1];
				//nach 5 buchstaben am wort 
				if (x > 1 && x % 5 == 0)
				{
					sChar = sChar + GetLetterFromUint(GetUintFromBitString(sTemp));
					sTemp="";
				}
			}

			return sChar;
		}

		/// <summary>
		/// swkey needs at least 20 characters, or indexing throws. The method returns true whenever
		/// it finishes, so a wrong hash or date shows only in the values it returns.
		/// </summary>
		public static bool SWKeyParse(string swkey, out UInt32 hwhash, out string data, out DateTime dtDateTime)
		{
			hwhash = 0;
			data = "";
			dtDateTime = DateTime.MinValue;
			string sHWKey = "";
			string sData = "";
			string sBit = "";
			string sPattern = "";
			string sTemp;


			int iPattern = 1;
			for (int x=0; x < 20; x++)
			{
				UInt32 t = GetUintFromLetter(swkey[x]);
				sBit += GetBitStringFromUint(t, 5);

			}

			for (int x=1; x < 101; x++)
			{
				//Protection
				if (x > 1 && x % 25 == 0 && x != 100)
				{
					sPattern += "R\r\n";
					iPattern++;
					if (iPattern >= 3)
						iPattern = 0;
				}
				else
				{
					//HWKey-Hash
					if (x % 3 == iPattern && x != 100)
					{	
						sHWKey = sHWKey + sBit[x-1];
						sPattern = sPattern + "H"; 
					}
						//data
					else
					{
						sData = sData	+ sBit[x-1];
						sPattern = sPattern + "D"; 
					}
				}
			}

			hwhash = GetUintFromBitString(sHWKey);

			//Datum / Zeitdaten auslesen 
			sTemp = sData.Substring(25);
			// data gets the 40 bits after the date unchanged, leading zeros included, and the date
			// fields are read from the first 25 bits.
			data = sTemp;
			UInt32 year = GetUintFromBitString(sData.Substring(0, 11));
			UInt32 month = GetUintFromBitString(sData.Substring(11, 4));
			UInt32 day = GetUintFromBitString(sData.Substring(15, 5));
			UInt32 hour = GetUintFromBitString(sData.Substring(20, 5));
			// Parses text of the form year.month.day hour:00 with the current culture. If it does
			// not parse, TryParse leaves dtDateTime at DateTime.MinValue.
			DateTime.TryParse(year + "." + month + "." + day + " " + hour + ":00", out dtDateTime);
			

			return true;
		}
	}
}
