// STAND-IN for the managed types of the number-plate SDK (gx), whose native engine is Windows code
// that cannot be had here. Compiled into the gx assembly together with the gx folder's files. gxImage keeps
// the picture bytes it is given (LoadFromMem/SaveToMem); the native engine itself is not rebuilt and
// nothing in the tree calls it. The structs are the unmanaged handles 003/007's signatures name.
using System;

namespace gx
{
    /// <summary>Base of every SDK object that owns a native handle.</summary>
    public class gxHandle : IDisposable
    {
        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>A picture; this stand-in keeps the encoded bytes it was loaded from.</summary>
    public class gxImage : gxHandle
    {
        private byte[] ayData = new byte[0];

        /// <summary>Loads an encoded picture (format as the SDK numbers it, 2 = JPEG) from memory.</summary>
        public void LoadFromMem(byte[] data, int format)
        {
            ayData = data == null ? new byte[0] : (byte[])data.Clone();
        }

        /// <summary>Gives back the picture's bytes.</summary>
        public byte[] SaveToMem(int format)
        {
            return (byte[])ayData.Clone();
        }

        public override void Dispose()
        {
            ayData = new byte[0];
            base.Dispose();
        }
    }

    /// <summary>A quadrangle (four corner points), as the plate's position in a picture.</summary>
    public struct gxPG4
    {
        public int x1, y1, x2, y2, x3, y3, x4, y4;
    }

    public struct _gxHANDLE { public IntPtr handle; }
    public struct _gxIMAGE { public IntPtr image; }
    public struct _gxRCT { public int left, top, right, bottom; }
    public struct GX_VARIANT { public IntPtr variant; }
    public struct FXCAM_FRAMEINFO { public uint frameNumber; public ulong timestamp; }
    public struct FXCAM_GPIO_TRIGGER { public uint flags; public uint mask; public uint value; }
}
