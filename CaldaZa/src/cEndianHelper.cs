using System;

namespace CaldaZa
{
    /// <summary>
    /// Provides static functionality
    /// for handling endianness
    /// </summary>
    public static class cEndianHelper
    {
    	/// <summary>
	    /// Determines if system is a little-endian system
	    /// </summary>
	    /// <returns>flag indicating whether or not endianness is little-endian</returns>
	    public static bool IsLittleEndian()
		{
			return System.BitConverter.IsLittleEndian;
		}

	    /// <summary>
	    /// Swaps the byte order of a short integer
	    /// </summary>
	    /// <param name="piiSource">source 16-bit integer to swap endianness on</param>
	    /// <returns>new 16-bit integer with result of endianness swap</returns>
	    public static Int16 SwapInt16(Int16 piiSource)
	    {
	    	// Example: 0x1234 becomes 0x3412. The masks work on the widened value, so the sign bit
	    	// is no problem.
	    	return (Int16)((((piiSource & 0x00FFu) << 8) | ((piiSource & 0xFF00u) >> 8)) & 0xFFFFu);
	    }

	    /// <summary>
	    /// Swaps the byte order of an unsigned short integer
	    /// </summary>
	    /// <param name="piiSource">source 16-bit integer to swap endianness on</param>
	    /// <returns>new 16-bit integer with result of endianness swap</returns>
	    public static UInt16 SwapUInt16(UInt16 piiSource)
	    {
	    	return (UInt16)((((piiSource & 0x00FFu) << 8) | ((piiSource & 0xFF00u) >> 8)) & 0xFFFFu);
	    }

	    /// <summary>
	    /// Swaps the byte order of a 32-bit integer
	    /// </summary>
	    /// <param name="piiSource">source 32-bit integer to swap endianness on</param>
	    /// <returns>new 32-bit integer with result of endianness swap</returns>
	  	public static Int32 SwapInt32(Int32 piiSource)
	 	{
	      // Each half is swapped and the halves change places. The & 0xffff stops the Int16 sign
	      // extension from spilling into the other half.
	      return ((((Int32)SwapInt16((Int16) piiSource) & 0xffff) << 0x10) | (((Int32)SwapInt16((Int16) (piiSource >> 0x10)) & 0xffff)));
	    }

	    /// <summary>
	    /// Swaps the byte order of an unsigned 32-bit integer
	    /// </summary>
	    /// <param name="piiSource">source 32-bit integer to swap endianness on</param>
	    /// <returns>new 32-bit integer with result of endianness swap</returns>
	  	public static UInt32 SwapUInt32(UInt32 piiSource)
	 	{
	      // Example: 0x11223344 becomes 0x44332211.
	      return ((((UInt32)SwapUInt16((UInt16) piiSource) & 0xffff) << 0x10) | (((UInt32)SwapUInt16((UInt16) (piiSource >> 0x10)) & 0xffff)));
	    }
	    
	    /// <summary>
	    /// Swaps the byte order of a 64-bit integer
	    /// </summary>
	    /// <param name="piiSource">source 64-bit integer to swap endianness on</param>
	    /// <returns>new 64-bit integer with result of endianness swap</returns>
	    public static Int64 SwapInt64(Int64 piiSource)
	    {
	      // The mask equals 0xFFFFFFFF and stops the Int32 sign extension from filling the upper
	      // half.
	      return ((((Int64)SwapInt32((Int32) piiSource) & ((Int64)Int32.MaxValue*2+1)) << 0x20) | (((Int64)SwapInt32((Int32) (piiSource >> 0x20)) & ((Int64)Int32.MaxValue*2+1))));
	    }
	    
	    /// <summary>
	    /// Swaps the byte order of an unsigned 64-bit integer
	    /// </summary>
	    /// <param name="piiSource">source 64-bit integer to swap endianness on</param>
	    /// <returns>new 64-bit integer with result of endianness swap</returns>
	    public static UInt64 SwapUInt64(UInt64 piiSource)
	    {
	      return ((((UInt64)SwapUInt32((UInt32) piiSource) & ((UInt64)UInt32.MaxValue*2+1)) << 0x20) | (((UInt64)SwapUInt32((UInt32) (piiSource >> 0x20)) & ((UInt64)UInt32.MaxValue*2+1))));
	    }
   }
}
