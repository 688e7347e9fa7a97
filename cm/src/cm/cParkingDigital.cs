/*
 * Defines the end states of a processing run, and a handle class whose Dispose, finalizer and
 * __dtor each suppress finalization, run an empty local cleanup, then dispose the base handle.
 */
namespace cm
{
   using System;
   using System.Security;
   using gx;

   public enum CPD_END_STATUS
   {
      CPD_STAT_UNDEFINED = -1,
      CPD_STAT_PROCESSING = 0,
      CPD_STAT_END_SUCCESS = 1,
      CPD_STAT_END_TIMEOUT = 2,
      CPD_STAT_END_NOTFOUND = 3,
      CPD_STAT_END_ERROR = 4,
      CPD_STAT_WAIT_FOR_FIRST_IMAGE = 5
   }
;

   public class cParkingDigital : gxHandle, System.IDisposable
   {
      public override void Dispose()
      {
	 System.GC.SuppressFinalize(this);
	 _Dispose();
	 base.Dispose();
      }

      private void _Dispose()
      {
      }

      ~cParkingDigital()
      {
	 Dispose();
      }

      public void __dtor()
      {
	 System.GC.SuppressFinalize(this);
	 Dispose();
      }
   }
}
