/*
 * Binds native entry points to the static Module class and adds helpers that copy native buffers
 * into managed strings and byte arrays. The extern methods have no body: MethodImpl Unmanaged
 * marks them as native code, and PreserveSig returns their int, uint or pointer results as they
 * are. The helpers read UTF-16 text through ushort pointers with Marshal.PtrToStringUni.
 * GX_MAKESTRINGARRAY splits one line-broken buffer into strings, GX_PUTGSTRINGARRAY turns an array
 * of string pointers into string[] and can pass that pointer array on to ae, and GX_PUTDATA copies
 * a byte block. Their results reference no native memory.
 */
using gx;

internal unsafe partial class Module {
    /// <summary>
    /// wcslen counts UTF-16 code units up to the terminating zero, not counting it, and
    /// GX_PUTGSTRINGARRAY uses it to size each string before copying. SuppressUnmanagedCodeSecurity
    /// on this and every extern declaration below skips the runtime's code-access security stack
    /// walk for the call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint wcslen(ushort* p0);

    /// <summary>
    /// GX_PUTGSTRINGARRAY passes its pointer array to ae only when its free argument is true and
    /// the array is not null, and only after every entry has been converted.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ae(void* p0);

    /// <summary>
    /// Like every declaration here with pointer parameters, af receives raw addresses, so memory
    /// from the managed heap passed in has to stay fixed for the whole call, for example with a
    /// fixed statement.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int af(void** p0, int p1);

    /// <summary>
    /// ag and ah take a pointer to a _gxHANDLE, while every other handle-taking declaration in this
    /// class takes _gxHANDLE by value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ag(_gxHANDLE* p0, ushort* p1, ushort* p2);

    /// <summary>
    /// wcsncpy copies at most p2 UTF-16 units from p1 to p0 and returns p0. It pads with zeros when
    /// the source is shorter, but writes no terminating zero when the source fills all p2 units, so
    /// a caller copying into a fixed buffer has to terminate it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe ushort* wcsncpy(ushort* p0, ushort* p1, uint p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ah(_gxHANDLE* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ai(_gxHANDLE p0, sbyte* p1, ushort p2, ushort p3, void* p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int aj(_gxHANDLE p0, sbyte* p1);

    /// <summary>
    /// ak, am, bc, bd, bs, cu and cv take only a handle by value and return an int.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int ak(_gxHANDLE p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int al(_gxHANDLE p0, uint* p1, uint* p2, ushort* p3, ushort* p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int am(_gxHANDLE p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int an(_gxHANDLE p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int ao(_gxHANDLE p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ap(_gxHANDLE p0, ulong* p1, ulong* p2, ulong* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int aq(_gxHANDLE p0, int p1, int p2, int p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ar(void** p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int at(_gxHANDLE p0, int p1, void* p2, int* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int au(_gxHANDLE p0, int p1, void* p2, int p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int av(_gxHANDLE p0, int p1, uint p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int aw(_gxHANDLE p0, int p1, byte p2, byte p3, ushort p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int ax(_gxHANDLE p0, int p1, int p2, int p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ay(_gxHANDLE p0, int p1, uint* p2, uint* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int az(_gxHANDLE p0, int p1, uint p2, uint p3, uint p4, uint p5);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ba(_gxHANDLE p0, ushort* p1);

    /// <summary>
    /// fxCamera.FPS2TimeDiffBF passes its fps argument straight to bb and returns bb's result
    /// unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern uint bb(uint p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int bc(_gxHANDLE p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int bd(_gxHANDLE p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int be(_gxHANDLE p0, ushort* p1, ushort* p2, ulong* p3, ushort* p4, ushort* p5, ushort* p6, ushort* p7, FXCAM_FRAMEINFO* p8, ushort* p9);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int bf(_gxHANDLE p0, ushort p1, ulong p2, ulong p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int bg(_gxHANDLE p0, ushort p1, ulong p2, ulong p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int bh(_gxHANDLE p0, ushort p1, ushort p2, ushort p3, ushort p4, ushort p5, ushort p6, ushort p7);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bj(int p0, ushort* p1, sbyte* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bk(int p0, int p1, ushort* p2, sbyte* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bl(_gxHANDLE p0, ushort p1, ushort p2, ulong p3, ushort* p4, ulong* p5, ushort* p6, ulong* p7, _gxIMAGE* p8);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bm(_gxHANDLE p0, ushort p1, ushort p2, ulong p3, ushort* p4, ulong* p5, ushort* p6, ulong* p7, _gxIMAGE* p8, int p9);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bn(_gxHANDLE p0, ushort p1, ushort p2, void* p3, int* p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int bo(_gxHANDLE p0, ushort p1, ushort p2, ushort p3, ushort p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bp(_gxHANDLE p0, ulong* p1, int* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bq(_gxHANDLE p0, ushort p1, ushort p2, long p3, void* p4, int p5);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int br(_gxHANDLE p0, ushort p1, ushort p2, int p3, FXCAM_GPIO_TRIGGER* p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int bs(_gxHANDLE p0);

    /// <summary>
    /// memset writes the low byte of p1 into each of the p2 bytes starting at p0 and returns p0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memset(void* p0, int p1, uint p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bt(_gxHANDLE p0, ulong p1, sbyte* p2, int* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bu(_gxHANDLE p0, uint p1, _gxIMAGE* p2, ulong p3, _gxRCT* p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bv(_gxHANDLE p0, uint p1, _gxIMAGE* p2, _gxIMAGE* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int bw(_gxHANDLE p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int bx(_gxHANDLE p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int bz(_gxHANDLE p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int ca(_gxHANDLE p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int cb(_gxHANDLE p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cc(_gxHANDLE p0, uint p1, ulong* p2, ushort* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cd(_gxHANDLE p0, ulong p1, uint p2, ulong* p3, ushort* p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int ce(_gxHANDLE p0, ushort p1, int p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int cf(_gxHANDLE p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cg(_gxHANDLE p0, int p1, int p2, uint p3, uint* p4, ushort* p5);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int ch(_gxHANDLE p0, int p1, ulong p2, ushort p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ci(_gxHANDLE p0, int p1, ulong p2, _gxIMAGE* p3, ushort* p4, ulong* p5, ushort* p6, ulong* p7);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cj(_gxHANDLE p0, int p1, ulong p2, _gxIMAGE* p3, ushort* p4, ulong* p5, ushort* p6, ulong* p7, int p8);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ck(_gxHANDLE p0, int p1, int p2, int* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int cl(_gxHANDLE p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cm(_gxHANDLE p0, ushort* p1, int p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cn(_gxHANDLE p0, ushort* p1, ushort* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int co(_gxHANDLE p0, int p1, ushort* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cp(_gxHANDLE p0, int p1, sbyte* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cq(_gxHANDLE p0, int p1, ushort* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cr(_gxHANDLE p0, int p1, sbyte* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cs(_gxHANDLE p0, int p1, ushort* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ct(_gxHANDLE p0, int p1, sbyte* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int cu(_gxHANDLE p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int cv(_gxHANDLE p0);

    /// <summary>
    /// Splits a zero-terminated UTF-16 buffer into one string per line, making two passes over the
    /// same buffer. The first pass counts lines so the array can be sized, and the second copies
    /// each line. Array.CreateInstance with typeof(string) builds a real string[], so callers can
    /// cast the result to string[].
    /// </summary>
    public unsafe static System.Array GX_MAKESTRINGARRAY(ushort* str) {
    	ushort *pStr;
    	int n;
    	int i;
    	System.Array result = null;
    
    	pStr = str;
    	n = 0;
    	// An empty buffer, whose first unit is zero, skips counting and leaves n at 0, so the
    	// result is an empty array and not one empty string.
    	if ((*pStr) != 0)
    	{
    		while ((*pStr) != 0)
    		{
    			// Only line feeds (10) are counted. A CR-LF pair therefore counts once, and a
    			// carriage return (13) by itself adds no entry.
    			if ((*pStr) == 10)
    			{
    				n++;
    			}
    			pStr++;
    		}
    		// A last line with no trailing line feed still needs its own entry. Example:
    		// "ab\r\ncd" has one LF and ends with 'd', so n = 2, while "ab\n" ends with LF, so n =
    		// 1 and no empty trailing entry is made. Reading pStr - 1 stays inside the buffer here
    		// because this branch runs only after at least one non-zero unit was passed.
    		if (((*(pStr - 1))) != 10)
    		{
    			n++;
    		}
    	}
    	// The array is sized from the first pass, and the copy loop below fills exactly n slots,
    	// so the second pass never reads past the n-th line.
    	result = System.Array.CreateInstance(typeof(string), n);
    	i = 0;
    	pStr = str;
    	while (i < n)
    	{
    		// Advances to the end of the current line, stopping at the terminator, CR or LF. The
    		// stopping unit is not part of the string.
    		while (((*pStr) != 0) && ((*pStr) != 13) && ((*pStr) != 10))
    		{
    			pStr++;
    		}
    		// Pointer subtraction on ushort* gives the distance in UTF-16 units, not bytes, which
    		// is the unit PtrToStringUni expects for its length.
    		var len = (int)(pStr - str);
    		// Lines longer than 1023 units are cut to their first 1023. The rest of that line is
    		// dropped and not carried into the next entry, because pStr already sits at the line
    		// end. Example: a 1500-unit line yields a 1023-character string, and the next entry
    		// starts after that line's break.
    		if (len > 1023)
    		{
    			len = 1023;
    		}
    		result.SetValue(System.Runtime.InteropServices.Marshal.PtrToStringUni(new System.IntPtr(str), len), i);
    		// CR is skipped before LF, so both "\r\n" and "\n" end a line without leaving a stray
    		// control character at the start of the next entry. Example trace for "ab\r\ncd": the
    		// scan stops at CR with len 2, CR and LF are skipped, and the next entry reads "cd".
    		if ((*pStr) == 13)
    		{
    			pStr++;
    		}
    		if ((*pStr) == 10)
    		{
    			pStr++;
    		}
    		// The next line starts after the consumed break. str is the method's own copy of the
    		// argument, so moving it leaves the caller's pointer as it was.
    		str = pStr;
    		i++;
    	}
    
    	return result;
    }
    
    /// <summary>
    /// Copies nitems UTF-16 strings, each reached through one pointer in array, into a new string[]
    /// of the same length and order. The free flag is marshalled as a one-byte value (U1). A
    /// negative nitems makes the allocation throw OverflowException. Zero gives an empty array
    /// without reading any entry, though a non-null array is still passed to ae when free is set.
    /// </summary>
    public unsafe static string[] GX_PUTGSTRINGARRAY(ushort* *array, int nitems, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool free) {
    	int i;
    	var pStr = new string[nitems];
    
    	for (i = 0; i < nitems; i++)
    	{
    		uint length;
    		// A null entry gets length 0 and is not passed to PtrToStringUni, so the entry is an
    		// empty string.
    		if (array[i] != null)
    		{
    			// wcslen's count excludes the terminator, so the copied string holds only the
    			// text.
    			length = Module.wcslen(array[i]);
    		}
    		else
    		{
    			length = 0u;
    		}
    		// The uint count is narrowed to int because PtrToStringUni takes an int length.
    		var len = (int)length;
    		pStr[i] = (array[i] != null) ? System.Runtime.InteropServices.Marshal.PtrToStringUni(new System.IntPtr(array[i]), len) : string.Empty;
    	}
    	// This runs after the loop, so every entry is already copied into managed strings before
    	// the pointer array goes to ae, and the returned strings do not depend on that memory.
    	if ((free) && (!(array == null)))
    	{
    		Module.ae(array);
    	}
    
    	return pStr;
    }
    
    /// <summary>
    /// Copies len bytes starting at ptr into a new managed byte[] of exactly len elements. A null
    /// ptr, or a len of zero or less, gives null instead of an empty array, so callers have to test
    /// the result for null.
    /// </summary>
    public unsafe static byte[] GX_PUTDATA(void* ptr, int len) {
    	byte[] result;
    
    	if ((ptr != null) && (len > 0))
    	{
    		var bytes = new byte[len];
    		// A new byte array is already zero-filled, and Array.Initialize changes nothing for a
    		// byte array. Marshal.Copy then overwrites all len bytes.
    		bytes.Initialize();
    		result = bytes;
    		// Marshal.Copy cannot check the native side, so ptr must address at least len readable
    		// bytes. For example, len 16 reads ptr[0] through ptr[15].
    		System.Runtime.InteropServices.Marshal.Copy(new System.IntPtr(ptr), result, 0, len);
    	}
    	else
    		result = null;
    
    	return result;
    }
    
    /// <summary>
    /// Returns null, the same value GX_PUTDATA gives when there is no data, for call sites that
    /// need a byte[] result but have no buffer to copy.
    /// </summary>
    public static byte[] GX_PUTDATA_NONE_FUNC() {
    	return null;
    }
}
