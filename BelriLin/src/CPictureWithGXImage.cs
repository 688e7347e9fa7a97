/*
 * Wraps the timestamp and picture bytes held by the base CPicture in a gxImage, which is loaded
 * from those bytes while the object is being built. The image is released by Dispose, either when
 * the caller invokes it or when the finalizer does.
 */
using gx;
using System;

namespace BelriLin
{
    public class CPictureWithGXImage : CPicture, IDisposable
    {
        public gxImage GXImagePicData { get; private set; }

        public CPictureWithGXImage(DateTime pidtPicTime, byte[] piayPicData)
            : base(pidtPicTime, piayPicData)
        {
            this.GXImagePicData = new gxImage();
            this.GXImagePicData.LoadFromMem(this.ayPicData, 2);
        }

        public CPictureWithGXImage(CPicture pioPicture)
            : base(pioPicture.dtPicTime, pioPicture.ayPicData)
        {
            this.GXImagePicData = new gxImage();
            this.GXImagePicData.LoadFromMem(this.ayPicData, 2);
        }

        ~CPictureWithGXImage()
        {
            Dispose();
        }

        public void Dispose()
        {
            try
            {
                // Any exception from the image's own Dispose is swallowed. The property is still
                // nulled and finalization suppressed, so a second call, or the finalizer, finds
                // nothing left to release.
                if (this.GXImagePicData != null) { this.GXImagePicData.Dispose(); }
            }
            catch { }
            finally
            {
                this.GXImagePicData = null;
                GC.SuppressFinalize(this); // prevents finalizer from running.
            }
        }
    }
}
