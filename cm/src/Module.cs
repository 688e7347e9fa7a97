/*
 * Declares native entry points in ntdll and the cpd_gxdotnet7 library, and converts native UTF-16
 * strings into managed strings. GX_MAKESTRINGARRAY splits one zero-terminated buffer into lines,
 * and GX_PUTGSTRINGARRAY turns an array of string pointers into a string array, optionally passing
 * the pointer array to f afterwards. Both read raw pointers, so callers must pass valid
 * zero-terminated data.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security;
using gx;

internal class Module	// module
{
   [DllImport("ntdll", CallingConvention=CallingConvention.Cdecl)]
   [SuppressUnmanagedCodeSecurity]
   public static extern unsafe int f(void * p0);

   [DllImport("ntdll", CallingConvention=CallingConvention.Cdecl)]
   [SuppressUnmanagedCodeSecurity]
   public static extern unsafe uint wcslen(ushort * p0);

   [DllImport("ntdll", CallingConvention=CallingConvention.Cdecl)]
   [SuppressUnmanagedCodeSecurity]
   public static extern unsafe int g(void ** p0, int p1);

   [DllImport("cpd_gxdotnet7", ExactSpelling=true, CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
   [SuppressUnmanagedCodeSecurity]
   public static extern unsafe int h(gx._gxHANDLE * p0, ushort * p1, ushort * p2);

   [DllImport("cpd_gxdotnet7", ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
   [SuppressUnmanagedCodeSecurity]
   public static extern int i(gx._gxHANDLE p0);

   [DllImport("cpd_gxdotnet7", ExactSpelling=true, CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
   [SuppressUnmanagedCodeSecurity]
   public static extern unsafe int j(gx._gxHANDLE p0, int * p1);

   [DllImport("cpd_gxdotnet7", ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
   [SuppressUnmanagedCodeSecurity]
   public static extern unsafe int k(gx._gxHANDLE p0, gx.GX_VARIANT ** p1, uint p2);

   [DllImport("cpd_gxdotnet7", ExactSpelling=true, CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
   [SuppressUnmanagedCodeSecurity]
   public static extern unsafe int l(gx._gxHANDLE p0, gx.GX_VARIANT ** p1, gx.GX_VARIANT ** p2, ushort * p3);

   [DllImport("cpd_gxdotnet7", ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
   [SuppressUnmanagedCodeSecurity]
   public static extern unsafe int m(gx._gxHANDLE p0, long p1, gx._gxIMAGE * p2);

   [DllImport("cpd_gxdotnet7", ExactSpelling=true, CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
   [SuppressUnmanagedCodeSecurity]
   public static extern unsafe int n(gx._gxHANDLE p0, long p1, void * p2, int p3, int p4, int p5, int p6, int p7);

   [DllImport("ntdll", CallingConvention=CallingConvention.Cdecl)]
   [SuppressUnmanagedCodeSecurity]
   public static extern unsafe ushort * wcsncpy(ushort * p0, ushort * p1, uint p2);

   /// <summary>
   /// Makes two passes over the buffer. The first counts lines to size the array, and the second
   /// copies each line without its CR or LF ending.
   /// </summary>
   public static unsafe System.Array
   GX_MAKESTRINGARRAY(ushort * str)
   {
      ushort * ptr;
      int i, j;
      uint len;
      System.Array _array = null;

      ptr = str;
      j = 0;
      // An empty buffer leaves the count at zero and returns an empty array.
      if (*ptr != 0)
      {
	 while (*ptr != 0)
	 {
	    if (*ptr == 0x000a) j++;	/* \n */
	    ptr += 2/sizeof(ushort);
	 }
	 // ptr now sits on the terminator, so this reads the last character. Text after the final LF
	 // counts as one more line: "ab\ncd" gives 2 and "ab\n" gives 1.
	 if (*(ushort *)(ptr-2/sizeof(ushort)) != 0x000a)
	    j++;  /* \n */
      }
      _array = Array.CreateInstance(typeof(System.String), j);
      for (i = 0, ptr = str; i < j; i++)
      {
	 while (*ptr != 0 && *ptr != 0x000d && *ptr != 0x000a)  /* \r */
	    ptr += 2/sizeof(ushort);
	 // Halving the byte distance gives the line's length in characters.
	 len = (uint)((byte *)ptr - (byte *)str) >> 1;
	 // Lines longer than 1023 characters are cut to 1023, while the pointer still moves past the
	 // whole line.
	 if (len > 1023) len = 1023;
	 _array.SetValue(Marshal.PtrToStringUni(new IntPtr(str), (int)len), i);
	 // A CR LF pair ends a line as a single break, though only LF was counted in the first pass.
	 if (*ptr == 0x000d) ptr += 2/sizeof(ushort);  /* \r */
	 if (*ptr == 0x000a) ptr += 2/sizeof(ushort);  /* \n */
	 str = ptr;
      }

      return _array;
   }

   public static unsafe string[]
   GX_PUTGSTRINGARRAY(ushort * * _array, int nitems, [MarshalAs(UnmanagedType.U1)] bool free)
   {
      int i;
      string[] str = null;

      str = new System.String[nitems];

      // A null entry yields an empty string instead of calling wcslen on it.
      for (i = 0; i < nitems; i++)
	 str[i] = (_array[i] != null) ? Marshal.PtrToStringUni(new IntPtr(_array[i]), (int)wcslen(_array[i])) : String.Empty;

      // The pointer array is passed to f only on request. The strings were already copied into
      // managed memory, so the result does not depend on it.
      if (free && (_array != null))
	 f(_array); /* free(_array) */

      return str;
   }
}
