namespace gx
{
    /// <summary>
    /// Bit 0 chooses averaging (1) or skipping (0), and value &gt;&gt; 1 is the log2 of the factor.
    /// For example, 5 gives averaging with a factor of 1 &lt;&lt; 2, which is 4x4.
    /// </summary>
    public enum FXCAM_SCALE_MODES
    {
        FXCAM_SCALE_SKIP_1x1 = 0,
        FXCAM_SCALE_AVG_1x1 = 1,
        FXCAM_SCALE_SKIP_2x2 = 2,
        FXCAM_SCALE_AVG_2x2 = 3,
        FXCAM_SCALE_SKIP_4x4 = 4,
        FXCAM_SCALE_AVG_4x4 = 5,
        FXCAM_SCALE_SKIP_8x8 = 6,
        FXCAM_SCALE_AVG_8x8 = 7,
    };

    public enum FXCAM_DAYORNIGHT
    {
        FXCAM_SET0 = 0, // same as d/n off
        FXCAM_SET1 = 1, // same as day
        FXCAM_SET2 = 2, // same as night
        FXCAM_SET3 = 3,
        /// <summary>
        /// FXCAM_SET_DAY has the value 0, the same as FXCAM_SET0, and FXCAM_SET_NIGHT has 1, the
        /// same as FXCAM_SET1. Enum.ToString and Enum.Parse may therefore give either name for
        /// these values.
        /// </summary>
        FXCAM_SET_DAY = 0,
        FXCAM_SET_NIGHT = 1,

    };

    /// <summary>
    /// The values are implicit after FXCAM_CAMERA_UNKNOWN, running from FXCAM_CAMERA_OLD1 = 1 up to
    /// FXCAM_CAMERA_LAN92_1xICX285 = 11. Inserting or reordering a member shifts the code of every
    /// member after it.
    /// </summary>
    public enum FXCAM_CAMERA_TYPES
    {
        FXCAM_CAMERA_UNKNOWN = 0,
        FXCAM_CAMERA_OLD1,		// Mono EIA old camera. No PSM. Drawers only. Spectral data only up to 650 nanometres.
        FXCAM_CAMERA_OLD2,		// Mono PAL old camera. No PSM. Drawers only. Spectral data only up to 650 nanometres.
        FXCAM_CAMERA_OLD3,		// Mono old camera. No PSM. Drawers only. Spectral data almost up to 800 nanometres.
        FXCAM_CAMERA_OLD4,		// Mono old camera. No PSM. Box. Spectral data almost up to 900 nanometres.
        FXCAM_CAMERA_OLD5,		// Sony 0.38" CCD Classic GreenEye (not valid in these days) 

        FXCAM_CAMERA_USB82_1xMT9V032,	// Aptina 0.3" resolution MT9V032 752H x 482V active pixel CMOS image sensor, 10-bit ADC
        FXCAM_CAMERA_LAN90_1xMT9V032,	// Aptina 0.3" resolution MT9V032 752H x 482V active pixel CMOS image sensor, 10-bit ADC
        FXCAM_CAMERA_USB82_1xICX285,    // Sony 0.50 " resolution ICX285 1282H x 1026V pixel CCD image sensor, 10 or 12-bit ADC
        FXCAM_CAMERA_LAN90_1xICX285,    // Sony 0.50 " resolution ICX285 1282H x 1026V pixel CCD image sensor, 10 or 12-bit ADC
        FXCAM_CAMERA_LAN92_1xMT9V032,
        FXCAM_CAMERA_LAN92_1xICX285,
    };

    public enum FXCAM_CAPTURE_PROPERTIES
    {
        FXCAM_CAPTURE_PROPERTY_LED = 0,
        FXCAM_CAPTURE_PROPERTY_WIN_X1 = 1,
        FXCAM_CAPTURE_PROPERTY_WIN_Y1 = 2,
        FXCAM_CAPTURE_PROPERTY_WIN_XS = 3,
        FXCAM_CAPTURE_PROPERTY_WIN_YS = 4,
        FXCAM_CAPTURE_PROPERTY_AGAIN = 5,
        FXCAM_CAPTURE_PROPERTY_DGAIN = 6,
        /// <summary>
        /// The shutter value is split across two properties, a high part and a low part, and
        /// FXCAM_CAPTURE_PROPERTY_TIMEDIFFBF_HI and _LO follow the same pattern.
        /// </summary>
        FXCAM_CAPTURE_PROPERTY_SHUTTER_HI = 7,
        FXCAM_CAPTURE_PROPERTY_SHUTTER_LO = 8,
        FXCAM_CAPTURE_PROPERTY_TIMEDIFFBF_HI = 9,
        FXCAM_CAPTURE_PROPERTY_TIMEDIFFBF_LO = 10,
        FXCAM_CAPTURE_PROPERTY_ADC_MODE = 11,
        FXCAM_CAPTURE_PROPERTY_RESERVED1 = 12,
        FXCAM_CAPTURE_PROPERTY_RESERVED2 = 13,
        FXCAM_CAPTURE_PROPERTY_RESERVED3 = 14,
        FXCAM_CAPTURE_PROPERTY_RESERVED4 = 15,
        FXCAM_CAPTURE_PROPERTY_RESERVED5 = 16,
        FXCAM_CAPTURE_PROPERTY_COLOR = 17,
        FXCAM_CAPTURE_PROPERTY_SCALE_X = 18,
        FXCAM_CAPTURE_PROPERTY_SCALE_Y = 19,
        FXCAM_CAPTURE_PROPERTY_SETREG_IX = 20,
        FXCAM_CAPTURE_PROPERTY_SETREG_VALUE = 21,
        FXCAM_CAPTURE_PROPERTY_BLACKLEVEL = 22,
        FXCAM_CAPTURE_PROPERTY_DIFFBRIGHT = 23,
        FXCAM_CAPTURE_PROPERTY_WB_RED = 24,
        FXCAM_CAPTURE_PROPERTY_WB_GREEN1 = 25,
        FXCAM_CAPTURE_PROPERTY_WB_GREEN2 = 26,
        FXCAM_CAPTURE_PROPERTY_WB_BLUE = 27,
        /// <summary>
        /// These two values sit far above the contiguous indices 0 to 27, so they never clash with
        /// a property index.
        /// </summary>
        FXCAM_CAPTURE_PROPERTY_SLAVE = 0x8000,
        FXCAM_CAPTURE_PROPERTY_END = 0xFFFF,
    };

    public enum FXCAM_COMPRESS_METHODS
    {
        FXCAM_COMPRESS_JPEG_Y8 = 0,
    };

    public enum FXCAM_PROFILES
    {
        FXCAM_PROFILE_ANPR = 0,
        FXCAM_PROFILE_OVERVIEW = 1,
    };

    public enum FXCAM_MODES
    {
        FXCAM_MODE_MANUAL = 0,
        FXCAM_MODE_AUTOMATIC = 1,
        FXCAM_MODE_SERVICE = 2,
    };

    ///////////////////////////////////////////
    // fxcam_GetFrame
    public enum FXCAM_GETFRAME_FLAGS
    {
        FXCAM_GETFRAME_SMALL_IMAGE = 1,
        FXCAM_GETFRAME_OLDEST = 2,
        FXCAM_GETFRAME_NEWEST = 4,
        /// <summary>
        /// The locked variants use bits 0x20 and 0x40, which are separate from the OLDEST (2) and
        /// NEWEST (4) bits, so both kinds of bit can be set together in one value.
        /// </summary>
        FXCAM_GETFRAME_NEWEST_LOCKED = 0x40, //< Supersedes FXCAM_GETFRAME_OLDEST
        FXCAM_GETFRAME_OLDEST_LOCKED = 0x20, //< Supersedes FXCAM_GETFRAME_NEWEST
        FXCAM_GETFRAME_LOCK = 0x100,
        FXCAM_GETFRAME_UNLOCK = 0x200,
        FXCAM_GETFRAME_TIMEOUT = 0x4000,
    };
    ///////////////////////////////////////////
    // fxcam_SiProcess
    public enum FXCAM_SIPROCESS_FLAGS
    {
        FXCAM_SIPROCESS_LOCKED = 1,
        FXCAM_SIPROCESS_OLDEST = 2,
        FXCAM_SIPROCESS_NEWEST = 4,
        FXCAM_SIPROCESS_SMALLIMAGE = 0x100, //< Replaces the original small image.
        FXCAM_SIPROCESS_HISTOGRAM = 0x200, //< Calculates histogram.
    };

    public enum FXCAM_GPIO_TRIGGER_FLAGS
    {
        FXCAM_GPIO_TRIGGER_AUTOLOCK_START = 1,
        FXCAM_GPIO_TRIGGER_AUTOLOCK_STOP = 2,
    };

    public enum FXCAM_LOCK_FLAGS
    {
        /// <summary>
        /// These are distinct single bits, so they can be combined with bitwise OR.
        /// </summary>
        FXCAM_LOCK_RELEASE_ALL_OTHER = 1, //<Releases all locked frames except the one that is just locked.
        FXCAM_LOCK_ONLY_ONE_NEAREST = 2, //Releases all locked frames except the one that is just locked and the one (if it exists) that will be locked after the next exposure.
        FXCAM_LOCK_NEWEST = 4,
    };

    public enum FXCAM_UNLOCK_FLAGS
    {
        FXCAM_UNLOCK_RELEASE_ALL = 1,
    };

    ////////////////////////////////////
    // Preparing an image
    // OLD DEPRECATED
    public enum FXCAM_PREPAREIMAGE_OLD_FLAGS
    {
        // Preparing an image for camera
        FXCAM_PREPAREIMAGE_GRAYSCALE = 0,
        /// <summary>
        /// FXCAM_PREPAREIMAGE_GRAYSCALE and FXCAM_PREPAREIMAGE_LINEAR are 0 and mean that bit 1 or
        /// bit 2 is clear. Testing them with HasFlag is always true, so check the absence of the
        /// bit with a mask instead.
        /// </summary>
        FXCAM_PREPAREIMAGE_COLOR = 1,
        FXCAM_PREPAREIMAGE_LINEAR = 0,
        FXCAM_PREPAREIMAGE_12_TO_10 = 2,
        FXCAM_PREPAREIMAGE_WHITEBALANCE = 4,
        FXCAM_PREPAREIMAGE_AUTO_WHITE = 0x4000,

        /// <summary>
        /// The illuminant is a 4-bit field in bits 3 to 6, in steps of 8 (mask 0x78). Value / 8
        /// gives the index, so D65 = 56 is index 7 and USER4 = 120 is index 15. The field does not
        /// overlap the 1, 2, 4 or 128 bits.
        /// </summary>
        FXCAM_PREPAREIMAGE_ILLUMINANT_P20 = 0,
        FXCAM_PREPAREIMAGE_ILLUMINANT_A = 8,//Incandescent/tungsten (including I-type). Used to be "5b"
        FXCAM_PREPAREIMAGE_ILLUMINANT_P35 = 16,
        FXCAM_PREPAREIMAGE_ILLUMINANT_F2 = 24,
        FXCAM_PREPAREIMAGE_ILLUMINANT_D50 = 32,
        FXCAM_PREPAREIMAGE_ILLUMINANT_D55 = 40, //Mid-morning/mid-afternoon (horizon) daylight
        FXCAM_PREPAREIMAGE_ILLUMINANT_D60 = 48,
        FXCAM_PREPAREIMAGE_ILLUMINANT_D65 = 56, //Noon daylight black body
        FXCAM_PREPAREIMAGE_ILLUMINANT_D75 = 64,
        FXCAM_PREPAREIMAGE_ILLUMINANT_D95 = 72,
        FXCAM_PREPAREIMAGE_ILLUMINANT_D250 = 80,
        FXCAM_PREPAREIMAGE_ILLUMINANT_USER0 = 88,
        FXCAM_PREPAREIMAGE_ILLUMINANT_USER1 = 96,
        FXCAM_PREPAREIMAGE_ILLUMINANT_USER2 = 104,
        FXCAM_PREPAREIMAGE_ILLUMINANT_USER3 = 112,
        FXCAM_PREPAREIMAGE_ILLUMINANT_USER4 = 120,


        /// <summary>
        /// Values from 128 upward are single bits above the illuminant field, so they can be ORed
        /// with an illuminant code.
        /// </summary>
        FXCAM_PREPAREIMAGE_GAMMA = 128, //< 0.2, 0.5, 1
        FXCAM_PREPAREIMAGE_YLEVELS = 256,
        FXCAM_PREPAREIMAGE_MAGNIFY = 512,
        FXCAM_PREPAREIMAGE_EDGEENHANCEMENT = 2048,
        FXCAM_PREPAREIMAGE_EDGEENHANCEMENT2 = 4096,
        FXCAM_PREPAREIMAGE_AUTO_BLACKLEVEL_CAPT = 0x2000,

    };
    public enum FXCAM_PREPAREIMAGE_FLAGS
    {
        /// <summary>
        /// The same 8-step illuminant field is used here. FXCAM_PREPAREIMAGE_ILL_AUTO = 88 takes
        /// the slot that holds FXCAM_PREPAREIMAGE_ILLUMINANT_USER0 in the older enum.
        /// </summary>
        FXCAM_PREPAREIMAGE_ILL_P20 = 0,
        FXCAM_PREPAREIMAGE_ILL_A = 8,//Incandescent/tungsten (including I-type). Used to be "5b"
        FXCAM_PREPAREIMAGE_ILL_P35 = 16,
        FXCAM_PREPAREIMAGE_ILL_F2 = 24,
        FXCAM_PREPAREIMAGE_ILL_D50 = 32,
        FXCAM_PREPAREIMAGE_ILL_D55 = 40, //Mid-morning/mid-afternoon (horizon) daylight
        FXCAM_PREPAREIMAGE_ILL_D60 = 48,
        FXCAM_PREPAREIMAGE_ILL_D65 = 56, //Noon daylight black body
        FXCAM_PREPAREIMAGE_ILL_D75 = 64,
        FXCAM_PREPAREIMAGE_ILL_D95 = 72,
        FXCAM_PREPAREIMAGE_ILL_D250 = 80,
        FXCAM_PREPAREIMAGE_ILL_AUTO = 88,

        /// <summary>
        /// This bit lies above the illuminant field and can be combined with any illuminant code.
        /// </summary>
        FXCAM_PREPAREIMAGE_QUICK = 0x8000
    };

public enum FXCAM_DIRTIMEMS_VALUES
{
    FXCAM_DIRTIMEMS_STOP = 0,
    /// <summary>
    /// The sign encodes the direction and the magnitude is 30000. FAR, IN and OPEN are +30000, and
    /// NEAR, OUT and CLOSE are -30000. Because of this, FAR, IN and OPEN compare equal, and so do
    /// NEAR, OUT and CLOSE.
    /// </summary>
    FXCAM_DIRTIMEMS_FAR_START        = 30000, //< To be used with timeMs values (AutoLockTime, etc.)
    FXCAM_DIRTIMEMS_NEAR_START       = -FXCAM_DIRTIMEMS_FAR_START,
	FXCAM_DIRTIMEMS_IN_START         = FXCAM_DIRTIMEMS_FAR_START, //< To be used with timeMs values (AutoLockTime, etc.)
    FXCAM_DIRTIMEMS_OUT_START        = -FXCAM_DIRTIMEMS_IN_START,
	FXCAM_DIRTIMEMS_OPEN_START       = FXCAM_DIRTIMEMS_FAR_START, //< To be used with timeMs values (AutoLockTime, etc.)
    FXCAM_DIRTIMEMS_CLOSE_START      = -FXCAM_DIRTIMEMS_OPEN_START
};

	public enum FXCAM_MOTDET_METHODS
	{
FXCAM_MOTDET_BLOCK_8x8 = 0,
FXCAM_MOTDET_BLOCK_16x16 = 1,
FXCAM_MOTDET_BLOCK_QUICK = 2
};

public enum FXCAM_TUNEOPTIC_METHODS
{
    FXCAM_STOP = 0,
    FXCAM_ZOOM_IN = 1,
    FXCAM_ZOOM_OUT = 2,
	FXCAM_FOCUS_FAR      = 3,
	FXCAM_FOCUS_NEAR     = 4,
	FXCAM_IRIS_OPEN      = 5,
	FXCAM_IRIS_CLOSE     = 6
};

public enum FXCAM_QVALUE_TYPES
{
	FXCAM_QVALUE_AGAIN = 0x00,
	FXCAM_QVALUE_DGAIN = 0x01,
	FXCAM_QVALUE_SHUTTER = 0x02,
	FXCAM_QVALUE_FPS = 0x03,
	FXCAM_QVALUE_TIMEDIFFBF = 0x04,
	FXCAM_QVALUE_BLACKLEVEL = 0x05,
	FXCAM_QVALUE_WHITEBALANCE = 0x06,
	FXCAM_QVALUE_LED_TIME = 0x07,
	FXCAM_QVALUE_LED_POWER = 0x08,
	FXCAM_QVALUE_IMGPROC_SENSITIVITY = 0x09,
	FXCAM_QVALUE_IMGPROC_BRIGHTNESS = 0x0a,
	FXCAM_QVALUE_GAMMA = 0x0b,
};

public enum FXCAM_QVALUE_FLAGS
{
	FXCAM_QVALUE_DEFAULT = 0,	// Default value
	FXCAM_QVALUE_MIN = 1,//< minValue
	FXCAM_QVALUE_MAX = 2,//< maxValue
	/// <summary>
	/// PREV and NEXT are relative to a given value, while DEFAULT, MIN and MAX are absolute.
	/// </summary>
	FXCAM_QVALUE_PREV = 3,//< Previous value that is less than value
	FXCAM_QVALUE_NEXT = 4//< Next value that is greater than value

};

public enum FXCAM_FLUSHUART_FLAGS
{
FXCAM_FLUSHUART_READ = 1,
	FXCAM_FLUSHUART_WRITE = 2
};

//////////////////////////////////
// UART
public enum FXCAM_UART_FLAGS
{
	FXCAM_UART_FLAG_ENABLED = 1,
	FXCAM_UART_FLAG_CONFIGURED = 2,
	/// <summary>
	/// The mask is the OR of the four error bits 0x8000, 0x4000, 0x2000 and 0x1000. A result of
	/// (flags &amp; mask) != 0 means at least one error is present.
	/// </summary>
	FXCAM_UART_FLAG_ERROR_MASK = unchecked((int)0xF000),
	FXCAM_UART_FLAG_FRAMING_ERROR = unchecked((int)0x8000),
	FXCAM_UART_FLAG_PARITY_ERROR = 0x4000,
	FXCAM_UART_FLAG_OVERRUN_ERROR = 0x2000,
	FXCAM_UART_FLAG_BREAK_INTERRUPT = 0x1000
};

// Command flags
public enum FXCAM_LOADSAVEUINFO_FLAGS
{
	FXCAM_LSUINFO_NET = 1,
	FXCAM_LSUINFO_FTP = 2,
	FXCAM_LSUINFO_CAP = 4,
	FXCAM_LSUINFO_CAMERA = 0x10000,
	/// <summary>
	/// ALL covers only the low 16 bits, so it does not include FXCAM_LSUINFO_CAMERA (0x10000). Add
	/// that bit separately when it is needed.
	/// </summary>
	FXCAM_LSUINFO_ALL = 0xFFFF
};

public enum FXCAM_SEND_TRIGGER_FLAGS
{
	FXCAM_SEND_TRIGGER_AUTOLOCK_START = 1,
	FXCAM_SEND_TRIGGER_AUTOLOCK_STOP = 2,
	FXCAM_SEND_TRIGGER_DELTA_TIMEMS = 4
};

/////////////////////
// UART trigger
public enum FXCAM_UART_TRIGGER_FLAGS
{
	FXCAM_UART_TRIGGER_AUTOLOCK_START = 1,
	FXCAM_UART_TRIGGER_AUTOLOCK_STOP = 2,
	FXCAM_UART_TRIGGER_SEND_ACK = 4
};

//////////////////
// Read frame

public enum FXCAM_READFRAME_FLAGS
{
	FXCAM_READFRAME_OLDEST_FRAME = 2, //< = FC_GETIMAGE_OLDEST
	FXCAM_READFRAME_NEWEST_FRAME = 4, //< = FC_GETIMAGE_NEWEST
	FXCAM_READFRAME_AUTOADJUST = 8,
	/// <summary>
	/// The value is 24, so it contains the AUTOADJUST bit 8. A test of (flags &amp; AUTOADJUST) is
	/// therefore also true when AATRIGGER is set.
	/// </summary>
	FXCAM_READFRAME_AATRIGGER = 16 | 8, //< this implies autoadjustment also
	FXCAM_READFRAME_TIMEOUT = 0x4000
};

}
