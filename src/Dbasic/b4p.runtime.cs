/*
 * Shared runtime for the generated program class: tables of subs, controls and streams keyed by
 * name, one en-US culture for all number text, and the entry point that builds everything and runs
 * the message loop. Main calls Start, which builds the controls and then runs App_Start, and the
 * first form shown becomes the form the loop runs on. Control and device events reach program code
 * only through RunSub, which looks a sub up by key. Values are kept as strings, so LCompareEqual
 * and Other decide whether text compares as a number.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Microsoft.WindowsCE.Forms;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// The shape of every sub kept in htSubs: no arguments, and a string result.
		/// </summary>
		public delegate string del0();

		/// <summary>
		/// Keyed by names such as "__main_sysstatephone_statechanged"; a key with no entry makes
		/// RunSub do nothing.
		/// </summary>
		public Hashtable htSubs = new Hashtable();
		/// <summary>
		/// Menus look up their parent here by name; Hashtable.Add throws on a key that is already
		/// present.
		/// </summary>
		public Hashtable htControls = new Hashtable();
		public Hashtable htStreams = new Hashtable();
		/// <summary>
		/// A fixed en-US culture with user overrides off, so "1.5" parses the same on every
		/// machine.
		/// </summary>
		public CultureInfo cul = new CultureInfo("en-US", false);
		/// <summary>
		/// The trailing separator is trimmed because callers add their own "\\" before a file name.
		/// </summary>
		public string b4pdir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
		public string cPPC = Environment.OSVersion.Platform == PlatformID.WinCE ? "true" : "false";
		public CEnhancedForm mainForm;
		public InputPanel inputPanel = new InputPanel();
		public string[] localVars;
		public Exception lastError;
		public int err__main_threadcode1;
		public int err__main_threadcode2;
		public int err__main_threadcode3;
		public int err__main_threadcode4;

		public CEnhancedForm __main_frmhaupt;
		public CEnhancedPanel __main_panemail, __main_pansms, __main_panstart, __main_panadvance, __main_panphone;
		public CEnhancedLabel __main_lblemailtext01, __main_lblemailtext02, __main_lblemailtext03, __main_lblemailtext04, __main_lblemailtext05, __main_lblemailtext06;
		public CEnhancedLabel __main_lblsmstext01, __main_lblsmstext02, __main_lblsmstext03, __main_lbltext04;
		public CEnhancedLabel __main_lblstarttext01, __main_lblstarttext02;
		public CEnhancedLabel __main_lbladvancetext01, __main_lbladvancetext02, __main_lbladvancetext03, __main_lbladvancetext04;
		public CEnhancedLabel __main_lblphonetext01, __main_lblphonetext02, __main_lblphonetext03;
		public CEnhancedTextBox __main_txtemailpattern, __main_txtsmspattern, __main_txtphonepattern;
		public CEnhancedCheckBox __main_chkemailaktiv, __main_chkemailprofile1, __main_chkemailprofile2, __main_chkemailprofile3;
		public CEnhancedCheckBox __main_chksmsaktiv, __main_chksmsprofile1, __main_chksmsprofile2, __main_chksmsprofile3;
		public CEnhancedCheckBox __main_chkphoneaktiv, __main_chkphoneprofile1, __main_chkphoneprofile2, __main_chkphoneprofile3;
		public CEnhancedButton __main_btnemailtest, __main_btnsmstest, __main_btnphonetest;
		public CEnhancedNumUpDown __main_numemailtime, __main_numemailrepeatpattern, __main_numsmsrepeatpattern, __main_numsmssilenttimeout, __main_numvibrator;
		public CEnhancedMenu __main_mnumenu, __main_mnuhide, __main_mnuexit, __main_mnuphone, __main_mnusms, __main_mnuemail, __main_mnuadvance, __main_mnuabout;
		public CEnhancedTimer __main_startfenstertimer;

		public Registry.Registry __main_reghkcu;
		public Bitwise.Bitwise __main_bit;
		public HardWareMe __main_hwme;
		public clsNotification __main_sndnotify;
		public LEDs.LEDs __main_dzled1;
		public Threading.Thread __main_thread1, __main_thread2, __main_thread3;
		public Device.SystemState __main_sysstatephone, __main_sysstateemail;
		public Device.SmsInterceptor __main_intercept;
		public Device.TodayScreen __main_hardware;
		public Door.Event __main_evtformactivated;

		public string var__main_csappname, var__main_csregkeyaktiveprofile, var__main_csregkeysms;
		public string var__main_csstateincomingcall, var__main_csstatetalkingcall, var__main_csstateemailunread;
		public string var__main_close, var__main_todayscreen, var__main_pidurchlauf, var__main_pbende;
		public string var__main_pbphonevibrateend, var__main_pbsmsvibrateend, var__main_pbemailvibrateend, var__main_pbprofilevibrate;
		public string var__main_iphoneanzarray = "", var__main_ismsanzarray = "", var__main_iemailanzarray = "";
		/// <summary>
		/// Declared as object and holding arrays; each use casts them to string[] or Array.
		/// </summary>
		public object var__main_inifile, var__main_phonepattern, var__main_smspattern, var__main_emailpattern;
		public object var__main_sphonepattern, var__main_ssmspattern, var__main_semailpattern;

		[STAThread]
		public static void Main()
		{
			b4p b = new b4p();
			b.Start();
			// Blocks until the form closes or Application.Exit is called.
			Application.Run(b.mainForm);
		}

		/// <summary>Builds the controls and runs App_Start, as Main does before the message loop.</summary>
		public void Start()
		{
			// Must come first: App_Start hooks an event on __main_frmhaupt and uses the panels.
			initialize();
			__main_app_start();
		}

		/// <summary>Runs the sub registered under key, if there is one.</summary>
		public void RunSub(string key)
		{
			// The Hashtable indexer gives null for a missing key, and casting null to del0 does
			// not throw.
			del0 sub = (del0)htSubs[key];
			if (sub != null)
				sub();
		}

		/// <summary>Numbers compare by value, anything else as text.</summary>
		public bool LCompareEqual(string a, string b)
		{
			double x, y;
			// Both sides must read as numbers, so "1.0" equals "1"; "1" against "x" falls through
			// to a text compare.
			if (Other.IsNumber(a) == "true" && Other.IsNumber(b) == "true")
			{
				x = Double.Parse(a, cul);
				y = Double.Parse(b, cul);
				return x == y;
			}
			// Text compares ordinally and case-sensitively, so "true" does not equal "True".
			return a == b;
		}

		public void ShowError(Exception ex, string sub)
		{
			lastError = ex;
			// "__main_iniread" is shown as "main.iniread".
			MessageBox.Show("An error occurred in sub " + sub.Replace("__main_", "main.") + ".\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}

		public void CloseProgram()
		{
			Application.Exit();
		}
	}

	public static class Other
	{
		static CultureInfo cul = new CultureInfo("en-US", false);

		public static string IsNumber(string s)
		{
			double d;
			// NumberStyles.Float allows a sign, a decimal point, an exponent and surrounding
			// spaces, but no thousands separator, so "1,000" gives "false"; null also gives
			// "false".
			return Double.TryParse(s, NumberStyles.Float, cul, out d) ? "true" : "false";
		}

		public static double GetDoubleFromObject(object o)
		{
			return Convert.ToDouble(o, cul);
		}
	}

	/// <summary>
	/// Lets htStreams hold any stream that can be closed by the same call.
	/// </summary>
	public interface IStream
	{
		void Close();
	}

	/// <summary>
	/// IStream's Close is met by the Close that StreamWriter already has.
	/// </summary>
	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding)
		{
		}
	}
}
