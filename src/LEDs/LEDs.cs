using System.Runtime.InteropServices;
using System.ComponentModel;

namespace LEDs
{
	/// <summary>
	/// Wraps the native notification LED calls exported by coredll.
	/// </summary>
	public class LEDs
	{
		[DllImport("coredll.dll", SetLastError = true)]
		internal static extern bool NLedGetDeviceInfo(short nID, ref NLED_SETTINGS_INFO ledInfo);

		[DllImport("coredll.dll", SetLastError = true)]
		internal static extern bool NLedSetDevice(short nID, ref NLED_SETTINGS_INFO pOutput);

		/// <summary>
		/// Passed by ref to native code, so field order and int size must match the native struct
		/// exactly.
		/// </summary>
		internal struct NLED_SETTINGS_INFO
		{
			public int LedNum; /* nLedNum: which led to control */
			public int OffOnBlink; /* nOffOnBlink: set blink blink when on */
			public int TotalCycleTime; /* nTotalCycleTime: set blink rate ([on + off] always) */
			public int OnTime; /* nOnTime: set blink on rate */
			public int OffTime; /* nOffTime: set blink off rate */
			public int MetaCycleOn; /* nMetaCycleOn: set to blink N times then cycle off [on + off] */
			public int MetaCycleOff; /* nMetaCycleOff: set to blink N times then cycle off [on + off] */
		}

		public int GetLedsCount()
		{		
			NLED_SETTINGS_INFO ledInfo = new NLED_SETTINGS_INFO();
			// The count query returns the number of LEDs in the first field, LedNum.
			if (!NLedGetDeviceInfo(0, ref ledInfo)) //NLED_COUNT_INFO_ID
			{
				throw new Win32Exception(Marshal.GetLastWin32Error(), "Error getting LEDs info");
			}	
			return ledInfo.LedNum;
		}

		public void ActivateLed(int ledID)
		{		
			NLED_SETTINGS_INFO ledInfo = new NLED_SETTINGS_INFO();
			ledInfo.LedNum = ledID;
			ledInfo.OffOnBlink = 1;//blink forever
			// Only the LED number and state are set. The timing and meta-cycle fields stay zero.
			if (!NLedSetDevice(2, ref ledInfo)) //NLED_SETTINGS_INFO_ID
			{
				throw new Win32Exception(Marshal.GetLastWin32Error(), "Error setting LED");
			}
		}

		public void DeActivateLed(int ledID)
		{
			NLED_SETTINGS_INFO ledInfo = new NLED_SETTINGS_INFO();
			ledInfo.LedNum = ledID;
			ledInfo.OffOnBlink = 0;//off
			if (!NLedSetDevice(2, ref ledInfo)) //NLED_SETTINGS_INFO_ID
			{
				throw new Win32Exception(Marshal.GetLastWin32Error(), "Error setting LED");
			}
		}
	}
}
