using gx;
using System;

namespace gx
{
	public class fxCamera : gxHandle {
		/// <summary>
		/// Passes the frame rate to the native library's bb and returns its result as the camera
		/// timing value, with no checks on the managed side.
		/// </summary>
		public static uint FPS2TimeDiffBF (uint fps) {
			return Module.bb(fps);
		}
		
		/// <summary>
		/// Stops the garbage collector from finalizing this object, then runs Dispose once by
		/// hand, so the release work runs once here and not again later.
		/// </summary>
		public void __dtor()
		{
			GC.SuppressFinalize(this);
			Dispose();
		}
		
	}
	
	/// <summary>
	/// These flags can be combined. MEAS_ROI is ROI (0x4000) together with MEAS_BRIGHTNESS (0x04),
	/// so setting it turns on both bits.
	/// </summary>
	public enum FXCAM_ANALYZEIMAGE_FLAGS : int {
		FXCAM_ANALYZEIMAGE_MEAS_ROI = 0x4004,
		FXCAM_ANALYZEIMAGE_ROI = 0x4000,
		FXCAM_ANALYZEIMAGE_RESTART_FOCUS = 0x2000,
		FXCAM_ANALYZEIMAGE_MEAS_FOCUS = 0x1000,
		FXCAM_ANALYZEIMAGE_MEAS_BRIGHTNESS = 0x04
	}
	
	/// <summary>
	/// These are separate bit flags, and their values stay apart from the values in
	/// FXCAM_ANALYZEIMAGE_FLAGS.
	/// </summary>
	public enum FXCAM_ANALYZEIMAGE_OLD_FLAGS : int {
		FXCAM_ANALYZEIMAGE_MOVING_IMG_SELECTED = 0x0800,
		FXCAM_ANALYZEIMAGE_MOVING_IMG = 0x0400,
		FXCAM_ANALYZEIMAGE_TRACK_WP = 0x100,		//! track white point
		FXCAM_ANALYZEIMAGE_MEAS_AUTO_BLACK_LEVEL = 0x80,
		FXCAM_ANALYZEIMAGE_MEAS_AUTO_WP = 0x40,		//! measure white point
		FXCAM_ANALYZEIMAGE_AB_TVAL_FOLLOW = 0x20,
		FXCAM_ANALYZEIMAGE_AB_EVENT_FILT = 0x10,	//! use event filter
		FXCAM_ANALYZEIMAGE_AB_INP_SLOPE_FILT = 0x08,			//! limit slope at input
		FXCAM_ANALYZEIMAGE_COLOR = 0x02,		//! input is color data
		FXCAM_ANALYZEIMAGE_12_TO_10 = 0x01	//! scale 12 bit to 10
	}
	
	/// <summary>
	/// These are bit flags that can be combined, for example CONTROL_CAPTURE | CONTROL_LED = 0x03.
	/// </summary>
	public enum FXCAM_AUTOLOCK_FLAGS : int {
		FXCAM_AUTOLOCK_FRAME_LIMIT = 0x10,
		FXCAM_AUTOLOCK_UNLOCK_AFTER_SENT = 0x08,
		FXCAM_AUTOLOCK_SEND_TO_SERVER = 0x04,
		FXCAM_AUTOLOCK_CONTROL_LED = 0x02,		//! LED illumination
		FXCAM_AUTOLOCK_CONTROL_CAPTURE = 0x01	//! image capture
	}
}
