/*
 * Declares the managed side of calls into ICubeSDK.dll. It holds integer codes for status results,
 * modes, registers, triggers and states, structs that mirror native records, and static extern
 * entry points that the runtime binds to the DLL on first call. Every entry point except
 * ICubeSDK_Init and ICubeSDK_GetVersion takes a camera index as its first argument. All but
 * GetVersion return an int status. Results come back through ref arguments, arrays and
 * StringBuilder buffers that the caller allocates and owns.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
namespace Dralenix
{
    class ICube
    {
        /// <summary>
        /// Every DllImport attribute below repeats this name as its own literal, so renaming the
        /// library means editing each attribute as well as this constant.
        /// </summary>
        public const String DLL_NAME = "ICubeSDK.dll";
        /// <summary>
        /// Only IC_SUCCESS is zero: IC_ERROR is positive and the rest are negative. So a test of
        /// result != IC_SUCCESS catches every failure, while result &lt; 0 misses IC_ERROR.
        /// </summary>
        public const int IC_SUCCESS = 0;
        public const int IC_ERROR = 1;
        public const int IC_IF_NOT_OPEN = -1;
        public const int IC_WRONG_PARAM = -2;
        public const int IC_OUT_OF_MEMORY = -3;
        public const int IC_ALREADY_DONE = -4;
        public const int IC_WRONG_CLOCK_VAL = -5;
        public const int IC_COM_LIB_INIT = -6;
        public const int IC_NOT_IF_STARTED = -7;
        public const int IC_WRONG_ROI_ID = -8;
        /// <summary>
        /// Resolution mode indices run contiguously from 0 to 9, so a valid index can be
        /// range-checked against MODE_320x240 and MODE_3840x2748.
        /// </summary>
        public const int MODE_320x240 = 0;		
        public const int MODE_640x480 = 1;
        public const int MODE_752x480 = 2;
        public const int MODE_800x600 = 3;
        public const int MODE_1024x768 = 4;
        public const int MODE_1280x1024 = 5;
        public const int MODE_1600x1200 = 6;
        public const int MODE_2048x1536 = 7;
        public const int MODE_2592x1944 = 8;
        public const int MODE_3840x2748 = 9;
        /// <summary>
        /// MODE_SKIP/MODE_BIN and the BIN_SKIP_ values reuse 0, 1 and 2 like several other groups
        /// here, so a bare int cannot tell which group it came from. Only the call and argument it
        /// is passed in fixes its meaning.
        /// </summary>
        public const int MODE_SKIP = 0;
        public const int MODE_BIN = 1;		
        public const int BIN_SKIP_OFF = 0;
        public const int BIN_SKIP_2ND_PIXEL = 1;
        public const int BIN_SKIP_4TH_PIXEL = 2;
        /// <summary>
        /// These values run opposite to their suffixes: the 100 field is 2 and the 30 field is 0,
        /// so they cannot be compared by size to rank field sizes.
        /// </summary>
        public const int MEASUREFIELD_100 = 2;
        public const int MEASUREFIELD_60 = 1;
        public const int MEASUREFIELD_30 = 0;		
        public const int SHUTTER_ROLLING = 0;
        public const int SHUTTER_GLOBAL_RESET = 1;
        public const int SHUTTER_GLOBAL = 2;
        public const int OFF = 0;
        public const int ON = 1;
        public const int FALLING_EDGE = 0;
        public const int RISING_EDGE = 1;
        /// <summary>
        /// Register codes are contiguous from 1 to 28, then jump to 43 and to the block 94 to 104,
        /// so iterating 1 to 104 would pass many codes that have no constant here.
        /// </summary>
        public const int REG_BRIGHTNESS = 1;
        public const int REG_CONTRAST = 2;
        public const int REG_GAMMA = 3;
        public const int REG_FLIPPED_V = 4;
        public const int REG_FLIPPED_H = 5;
        public const int REG_WHITE_BALANCE = 6;
        public const int REG_EXPOSURE_TIME = 7;
        public const int REG_EXPOSURE_TARGET = 8;
        public const int REG_RED = 9;
        public const int REG_GREEN = 10;
        public const int REG_BLUE = 11;
        public const int REG_BLACKLEVEL = 12;
        public const int REG_GAIN = 13;
        public const int REG_COLOR = 14;
        public const int REG_PLL = 15;
        public const int REG_STROBE_LENGHT = 16;
        public const int REG_STROBE_DELAY = 17;
        public const int REG_TRIGGER_DELAY = 18;
        public const int REG_SATURATION = 19;
        public const int REG_COLOR_ENHANCE = 20;
        public const int REG_TRIGGER_INVERT = 21;
        public const int REG_RECONNECTIONS = 22;
        public const int REG_MEASURE_FIELD_AE = 23;
        public const int REG_AVI_STATE = 24;
        public const int REG_FOCUS = 25;
        public const int REG_SHUTTER = 26;
        public const int REG_ROI_ID = 27;
        public const int REG_ROI_CYCLE = 28;
        public const int REG_DEFECT_COR = 43;
        public const int REG_SW_TRIG_MODE = 94;
        public const int REG_ROI_FPGA_ONE_FRAME = 96;
        public const int REG_CALLBACK_BR_FRAMES = 97;
        public const int REG_FGPA_VBLANKING = 98;
        public const int REG_FGPA_HBLANKING = 99;
        public const int REG_FGPA_CLK_DIVIDER = 100;
        public const int REG_FGPA_ON_BOARD = 101;
        public const int REG_SET_GPIO = 102;
        public const int REG_GET_GPIO = 103;
        public const int REG_SET_GPIO_MODE = 104;
        public const int DEFAULT_GAMMA = 64;
        /// <summary>
        /// Two ROI id sets overlap. ROI_ID_1_2 and ROI_ID_0 are both 0, and ROI_ID_1_1 and ROI_ID_1
        /// are both 1. Values 2 to 4 appear in both sets, the second with a trailing underscore
        /// because ROI_ID_2 to ROI_ID_4 are already taken. Only ROI_ID_5 has a value of its own.
        /// </summary>
        public const int ROI_ID_1_2 = 0;
        public const int ROI_ID_1_1 = 1;
        public const int ROI_ID_2 = 2;
        public const int ROI_ID_3 = 3;
        public const int ROI_ID_4 = 4;
        public const int ROI_ID_0 = 0;
        public const int ROI_ID_1 = 1;
        public const int ROI_ID_2_ = 2;
        public const int ROI_ID_3_ = 3;
        public const int ROI_ID_4_ = 4;
        public const int ROI_ID_5 = 5;
        public const int TRIG_SW_START = 0;
        public const int TRIG_SW_DO = 1;
        public const int TRIG_HW_START = 2;
        public const int TRIG_STOP = 3;
        public const int TRIG_SW_START_2 = 4;
        public const int TRIG_HW_START_2 = 5;
        public const int DLL_VERSION = 0;
        public const int API_VERSION = 1;
        public const int CALLBACK_RAW = 0;
        public const int CALLBACK_RGB = 1;
        public const int DISPLAY_NORMAL = 0;
        public const int DISPLAY_FIT_TO_WINDOW = 1;
        public const int DISPLAY_RECT = 2;
        public const int AVI_DIB = 0;
        public const int NETCAM_NAME_LENGTH = 13;
        public const int NETCAM_SERIAL_LENGTH = 10;
        public const int NETCAM_VERSION_LENGTH = 9;
        /// <summary>
        /// IS_CLOSED/IS_OPEN and IS_STOPPED/IS_STARTED share the values 0 and 1 with OFF/ON, so
        /// they are interchangeable as plain ints.
        /// </summary>
        public const int IS_CLOSED = 0;
        public const int IS_OPEN = 1;
        public const int IS_STOPPED = 0;
        public const int IS_STARTED = 1;
        /// <summary>
        /// As C# structs these lay out fields sequentially in declared order, so field order and
        /// the int, uint and float widths must match the DLL's record field by field.
        /// </summary>
        public struct ROI_PROPERTY
        {
          /// <summary>
          /// An int rather than bool keeps the flag a plain four-byte value with no marshaling
          /// conversion; zero and nonzero are its only distinction.
          /// </summary>
          public int bEnabled;
          public int nXRes;
          public int nYRes;
          public int nXPos;
          public int nYPos;
        }
        public struct ROI_RANGE_PROPERTY
        {
          public int nXMin;
          public int nXMax;
          public int nYMin;
          public int nYMax;
        }
        /// <summary>
        /// Filled by GetCamParameterRange. nDef, nMin and nMax are unsigned to match the UInt32
        /// values that SetCamParameter and GetCamParameter carry.
        /// </summary>
        public struct PARAM_PROPERTY
        {
          public int bEnabled;
          public int bAuto;
          public int bOnePush;
          public uint nDef;
          public uint nMin;
          public uint nMax;		  
        }
        /// <summary>
        /// Float counterpart filled by GetExposureRange, matching the float that SetExposure and
        /// GetExposure take.
        /// </summary>
        public struct PARAM_PROPERTY_f
        {
          public int bEnabled;
          public int bAuto;
          public int bOnePush;
          public float nDef;
          public float nMin;
          public float nMax;		  
        }
		 /// <summary>
		 /// Passed by value to SetDisplayMode, so the DLL receives a copy and nothing it writes is
		 /// seen by the caller.
		 /// </summary>
		 public struct DISP_PROPERTY
        {
          public int left;
          public int top;
          public int right;
          public int bottom;
        }
        /// <summary>
        /// With no CharSet given, every import here uses ANSI marshaling, which governs the string
        /// and StringBuilder parameters below.
        /// </summary>
        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_Init();

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_Open(int nCamIndex);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_Close(int nCamIndex);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_IsOpen(int nCamIndex);

        /// <summary>
        /// pCallbackFunc is a raw pointer. If it comes from Marshal.GetFunctionPointerForDelegate,
        /// the delegate must stay referenced for as long as the DLL may call it, because the
        /// pointer does not keep it alive. The context is carried as an int.
        /// </summary>
        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetCallback(int nCamIndex, int nMode, 
            IntPtr pCallbackFunc, int pCBContext);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_Start(int nCamIndex, IntPtr ImgHandle, int Preview, int Callback);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_IsStarted(int nCamIndex);
		[DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_Stop(int nCamIndex);

        /// <summary>
        /// Both sizes come back through ref ints. C# requires ref arguments to be assigned before
        /// the call, so callers initialize them first.
        /// </summary>
        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetSize(int nCamIndex, ref int pnXRes, ref int pnYRes);
		/// <summary>
		/// The StringBuilder is passed as a writable buffer sized from its capacity, so the caller
		/// must give it room for the full text plus terminator before calling. The same holds for
		/// GetVersion, GetFWVersion and GetSerialNum.
		/// </summary>
		[DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetName(int nCamIndex, StringBuilder Name);
       		
        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetBrokenFrames(int nCamIndex, ref int pnFrames);
        
		[DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetGoodFrames(int nCamIndex, ref int pnFrames);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetDisplayMode(int nCamIndex, int nMode, DISP_PROPERTY property);

        [DllImport("ICubeSDK.dll")]
        public static extern void ICubeSDK_GetVersion(int nType, StringBuilder pVersion);
        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetFWVersion(int nCamIndex, StringBuilder pVersion);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetSerialNum(int nCamIndex, StringBuilder pVersion);

        /// <summary>
        /// Taking the ROI by ref passes a pointer to the struct, and the DLL's writes are visible
        /// after the call, unlike the by-value DISP_PROPERTY.
        /// </summary>
        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetResolution(int nCamIndex, ref ROI_PROPERTY property);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetResolution(int nCamIndex, ref ROI_PROPERTY property);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetResolutionRange(int nCamIndex, ref ROI_RANGE_PROPERTY property);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetResolutionParam(int nCamIndex, IntPtr ImgHandle, 
          int Preview, int Callback);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetMode(int nCamIndex, int nMode);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetMode(int nCamIndex, ref int pMode);

        /// <summary>
        /// pList is an int array passed as a pointer to its first element. The caller allocates it
        /// before the call, and pLength is exchanged by ref.
        /// </summary>
        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetModeList(int nCamIndex, ref int pLength, int[] pList);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetBinSkip(int nCamIndex, int nParameter, int nMode);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetBinSkip(int nCamIndex, ref int nParameter, int nMode);

        /// <summary>
        /// Unlike GetModeList, the list here is a ref int, so the DLL receives the address of one
        /// int. Passing ref to an array's first element gives it that element's address instead.
        /// </summary>
        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetBinSkipList(int nCamIndex, int nMode, ref int pLenght, ref int pList);

        /// <summary>
        /// Name is marshaled as a null-terminated ANSI copy, so characters outside the system code
        /// page are mapped or replaced before the DLL sees the path.
        /// </summary>
        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SaveToFile(int nCamIndex, string Name);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SaveAvi(int nCamIndex, string Name, int nMode, int nTimeInSecs);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetTrigger(int nCamIndex, int nMode);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetTrigger(int nCamIndex, ref int nMode);

        /// <summary>
        /// Type is an int code such as the REG_ values, and Value is unsigned. GetCamParameter
        /// returns the value through ref UInt32.
        /// </summary>
        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetCamParameter(int nCamIndex, int Type, UInt32 Value);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetCamParameter(int nCamIndex, int Type, ref UInt32 Value);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetCamParameterRange(int nCamIndex, int Type, ref PARAM_PROPERTY property);

        /// <summary>
        /// Exposure uses float rather than the UInt32 of the generic parameter calls, and its range
        /// comes back in PARAM_PROPERTY_f.
        /// </summary>
        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetExposure(int nCamIndex, float Value);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetExposure(int nCamIndex, ref float Value);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetExposureRange(int nCamIndex, ref PARAM_PROPERTY_f property);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_GetParamAuto(int nCamIndex, int Type, ref int bAuto);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetParamAuto(int nCamIndex, int Type, int bAuto);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetParamAutoDef(int nCamIndex, int Type);

        [DllImport("ICubeSDK.dll")]
        public static extern int ICubeSDK_SetParamOnePush(int nCamIndex, int Type);
    }
}
