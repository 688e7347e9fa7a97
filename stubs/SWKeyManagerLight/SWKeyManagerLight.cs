// STAND-IN for the licence library SWKeyManagerLight, which cannot be had here.
// It refuses every licence key: DecodeLicenseKey and StoreLicenseKey throw, and
// ReadLicenseKey never finds a stored key. Only CzBase32Encoder does real work
// (plain Crockford Base32).
using System;
using System.Text;

namespace SWKeyManagerLight
{
    /// <summary>What a decoded licence key describes (only the fields the program reads).</summary>
    public class CLicenseDescriptor
    {
        public short iApplicationId;
        public DateTime dtValidFrom;
        public DateTime dtValidTo;
        public int iLicenseNum;
        public byte[] ayExtraData = new byte[0];
    }

    /// <summary>Licence key handling; this stand-in refuses every key.</summary>
    public class CLicenseKey
    {
        public const string MSG_REFUSED = "The licence key was refused.";
        public const string MSG_NOKEY = "No licence key is stored.";

        public CLicenseDescriptor DecodeLicenseKey(string psKey)
        {
            throw new InvalidOperationException(MSG_REFUSED);
        }

        public void StoreLicenseKey(string psKey, short piApplicationId)
        {
            throw new InvalidOperationException(MSG_REFUSED);
        }

        public CLicenseDescriptor ReadLicenseKey(short piApplicationId, out string psLicenseKey)
        {
            psLicenseKey = MSG_NOKEY;
            return null;
        }
    }

    /// <summary>Crockford Base32 encoder (alphabet without I, L, O, U; no padding).</summary>
    public class CzBase32Encoder
    {
        private const string ALPHABET = "0123456789ABCDEFGHJKMNPQRSTVWXYZ";

        public string Encode(byte[] payData)
        {
            StringBuilder oResult = new StringBuilder();
            int iBuffer = 0;
            int iBits = 0;
            foreach (byte b in payData)
            {
                iBuffer = (iBuffer << 8) | b;
                iBits += 8;
                while (iBits >= 5)
                {
                    oResult.Append(ALPHABET[(iBuffer >> (iBits - 5)) & 31]);
                    iBits -= 5;
                }
            }
            if (iBits > 0)
            {
                oResult.Append(ALPHABET[(iBuffer << (5 - iBits)) & 31]);
            }
            return oResult.ToString();
        }
    }
}
