/*
 * Drives the LED numbered by slot 0 of var__main_inifile in timed on/off patterns for phone, SMS
 * and e-mail alerts, and keeps the settings those patterns use. Form handlers copy control state
 * into numbered slots of var__main_inifile and check pattern text, and __main_iniwrite saves the
 * slots and pattern arrays as KEY=value lines. The message handler reads the active sound profile
 * and, when the slot for that profile is "1", starts thread2 with the name Main.ThreadCode2. The
 * pattern routines share var__main_pidurchlauf and var__main_pbprofilevibrate, and
 * __main_threadcode1 runs until __main_threadcode3 sets var__main_pbende after a key press. Each
 * thread routine recovers from an exception by calling itself once with saved locals, and that
 * call skips the pattern loop and runs only the closing steps.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Enables the phone pattern box, its test button and the three phone profile boxes only
		/// when slot 4 (saved as PHONEAKTIV) is "1"; any other value, including a null slot read as
		/// "", disables all five.
		/// </summary>
		private string __main_phonefreigabe()
		{
		try{
			if (LCompareEqual(((string[])this.var__main_inifile)[4] ?? "", "1"))
			{
				// Boolean.Parse of the lowered literal yields true here and false in the else
				// branch, so these lines are plain Enabled assignments.
				this.__main_txtphonepattern.Enabled = Boolean.Parse("true".ToLower(cul));
				this.__main_btnphonetest.Enabled = Boolean.Parse("true".ToLower(cul));
				this.__main_chkphoneprofile1.Enabled = Boolean.Parse("true".ToLower(cul));
				this.__main_chkphoneprofile2.Enabled = Boolean.Parse("true".ToLower(cul));
				this.__main_chkphoneprofile3.Enabled = Boolean.Parse("true".ToLower(cul));}
			else
			{
				this.__main_txtphonepattern.Enabled = Boolean.Parse("false".ToLower(cul));
				this.__main_btnphonetest.Enabled = Boolean.Parse("false".ToLower(cul));
				this.__main_chkphoneprofile1.Enabled = Boolean.Parse("false".ToLower(cul));
				this.__main_chkphoneprofile2.Enabled = Boolean.Parse("false".ToLower(cul));
				this.__main_chkphoneprofile3.Enabled = Boolean.Parse("false".ToLower(cul));}
			return "";}
		catch (Exception ex)
		{
			this.ShowError(ex, "__main_phonefreigabe");
			return "";}		}
		
		/// <summary>
		/// Mirrors the checkbox into slot 7, which __main_iniwrite saves as SMSPROFILESILENT and
		/// the message handler reads for the *NONE* profile.
		/// </summary>
		private string __main_chksmsprofile2_click()
		{
			string _chksmsprofile2_click;
		try{
			// Checked.ToString gives "True" or "False", so it is lowered before the compare.
			if (this.__main_chksmsprofile2.Checked.ToString(cul).ToLower(cul) == "true")
			{
				((string[])this.var__main_inifile)[7] = "1";}
			else
			{
				((string[])this.var__main_inifile)[7] = "0";}
			_chksmsprofile2_click = "";}
		catch (Exception ex)
		{
			this.ShowError(ex, "__main_chksmsprofile2_click");
			_chksmsprofile2_click = "";}
		return _chksmsprofile2_click;}
		
		
		/// <summary>
		/// Toggles var__main_pbphonevibrateend: from "true" it becomes "false" and
		/// __main_phonevibrieren runs; from any other value it is set to "true" and nothing else is
		/// called.
		/// </summary>
		private string __main_btnphonetest_click()
		{
		try{
			if (this.var__main_pbphonevibrateend.ToLower(cul) == "true")
			{
				this.var__main_pbphonevibrateend = "false";
				this.__main_phonevibrieren();}
			else
			{
				this.var__main_pbphonevibrateend = "true";}
			return "";}
		catch (Exception ex)
		{
			this.ShowError(ex, "__main_btnphonetest_click");
			return "";}		}
		
		/// <summary>
		/// Stores the control value in slot 16, saved as EMAILPROFILETIME, formatted with the cul
		/// culture so it parses back with that same culture.
		/// </summary>
		private string __main_numemailtime_valuechanged()
		{
			string _numemailtime_valuechanged;
		try{
			((string[])this.var__main_inifile)[16] = this.__main_numemailtime.Value.ToString(cul);
			_numemailtime_valuechanged = "";}
		catch (Exception ex)
		{
			this.ShowError(ex, "__main_numemailtime_valuechanged");
			_numemailtime_valuechanged = "";}
		return _numemailtime_valuechanged;}
		
		
		/// <summary>
		/// Handles an incoming message when SMS alerts are on (slot 5 is "1") and the talking-call
		/// state reads "False". It picks the profile slot that decides whether the pattern plays,
		/// then starts thread2 while bit 1 of the SMS Options value is cleared.
		/// </summary>
		private string __main_intercept_messagereceived()
		{
			string _options = "";
			string _vis = "";
		try{
				if (LCompareEqual(((string[])this.var__main_inifile)[5] ?? "", "1") && this.__main_sysstatephone.GetState(this.var__main_csstatetalkingcall) == "False")
			{
				// Both flags are reset for each message, so a vibrate state left from an earlier
				// message can't make the pattern thread restore vibrate mode.
				_vis = "false";
				this.var__main_pbprofilevibrate = "false";
				var _found = false;
				// The loop runs at most twice. An empty profile name hits continue, whose step
				// sets _profile to "0", so on the second pass it is handled like any other named
				// profile and slot 6 decides.
				string _profile;for(_profile = this.__main_reghkcu.GetString(this.var__main_csregkeyaktiveprofile, "Sound").ToUpper(cul);true;_profile = "0")
				{
					// The registry value was uppercased above, so this match ignores case.
					if (_profile == "*NONE*")
					{
						if (LCompareEqual(((string[])this.var__main_inifile)[7] ?? "", "1"))
						{
							_vis = "true";}
						_found = true;}
					else if (_profile == "*VIBRATE*")
					{
						// Vibrate profile: slot 8 (SMSPROFILEVIBRATE) decides whether the pattern
						// plays. Only then is the ringer switched off here, and the thread sets it
						// back to vibrate once the pattern has played, keyed on pbprofilevibrate.
						if (LCompareEqual(((string[])this.var__main_inifile)[8] ?? "", "1"))
						{
							_vis = "true";
							this.__main_sndnotify.SetRingerOff();}
						this.var__main_pbprofilevibrate = "true";
						_found = true;}
					else if (_profile == "")
					{
						continue;}
					else
					{
						if (LCompareEqual(((string[])this.var__main_inifile)[6] ?? "", "1"))
						{
							_vis = "true";}
						_found = true;}
					// _found is set in every non-empty branch, so the loop ends after the first
					// non-empty profile.
					if (_found || !(_profile == ""))
					break;}
		if (LCompareEqual(_vis, "true"))
			{
				// The original Options value is kept as text so it can be written back after the
				// thread start; an empty text restores 0.
				_options = this.__main_reghkcu.GetInt(this.var__main_csregkeysms, "Options").ToString(cul);
				// Writes Options back with bit 1 cleared, taken from the value read from the
				// registry at this moment.
				this.__main_reghkcu.SetDWordValue(this.var__main_csregkeysms, "Options", this.__main_bit.ClearBit((int) Other.GetDoubleFromObject(this.__main_reghkcu.GetValue(this.var__main_csregkeysms, "Options")), 1));
				if (LCompareEqual(this.var__main_pbprofilevibrate, "false"))
				{
					this.__main_thread2.Start("Main.ThreadCode2");}
				else
				{
					this.__main_thread2.Start("Main.ThreadCode2");}
				// The saved Options value is written back right after the start call, so the
				// cleared bit lasts only across that call.
				this.__main_reghkcu.SetDWordValue(this.var__main_csregkeysms, "Options", (int) (_options == "" ? 0d : Double.Parse(_options, cul)));}}
			return "";}
		catch (Exception ex)
		{
			this.ShowError(ex, "__main_intercept_messagereceived");
			return "";}		}
		
		/// <summary>
		/// Plays the e-mail pattern: the LED toggles, each state lasting the next
		/// var__main_emailpattern entry in milliseconds, and each full run through
		/// var__main_iemailanzarray entries counts one pass until the count reaches slot 15
		/// (EMAILREPEATPATTERN).
		/// </summary>
		private string __main_threadcode4()
		{
			string _i = "";
			string _vis = "";
			int _step = 0;
		try{
		// On the second call the locals saved by the catch block come back, and err value 1 then
		// skips the whole loop below.
		if (this.err__main_threadcode4 > 0)
			{
				_vis = this.localVars[1];
				_i = this.localVars[0];}
		if (this.err__main_threadcode4 == 1)
				this.err__main_threadcode4 = 0;
			else
			{
			// _step marks that the loop has begun, which is the point from which the catch block
			// calls again instead of reporting.
			_step = 1;
			_i = "0";
			this.var__main_pidurchlauf = "0";
			// Starting at "false" makes the first step switch the LED on, so entries alternate on,
			// off, on. For 500,200 with a repeat of 2 the LED is on 500 ms, off 200 ms, twice.
			_vis = "false";
			while (true)
			{
				if (LCompareEqual(_vis, "true"))
				{
					this.__main_dzled1.DeActivateLed((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[0]) ? "0" : ((string[])this.var__main_inifile)[0], cul));
					_vis = "false";}
				else
				{
					this.__main_dzled1.ActivateLed((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[0]) ? "0" : ((string[])this.var__main_inifile)[0], cul));
					_vis = "true";}
				this.__main_thread1.Sleep((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_emailpattern)[(int) Double.Parse(_i == "" ? "0" : _i, cul)]) ? "0" : ((string[])this.var__main_emailpattern)[(int) Double.Parse(_i == "" ? "0" : _i, cul)], cul));
				_i = (Double.Parse(_i == "" ? "0" : _i, cul) + 1).ToString(cul);
				// An even entry count keeps every pass starting with the LED on; with three
				// entries the second pass would use entry 0 as an off time.
				if (Double.Parse(_i == "" ? "0" : _i, cul) >= Double.Parse(this.var__main_iemailanzarray == "" ? "0" : this.var__main_iemailanzarray, cul))
				{
					_i = "0";
					this.var__main_pidurchlauf = (Double.Parse(this.var__main_pidurchlauf == "" ? "0" : this.var__main_pidurchlauf, cul) + 1).ToString(cul);}
				// The check follows every step, so with a repeat of 0 or an empty slot 15 only the
				// first on-step plays: after it pidurchlauf is still 0, and 0 >= 0 ends the loop.
				if (Double.Parse(this.var__main_pidurchlauf == "" ? "0" : this.var__main_pidurchlauf, cul) >= Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[15]) ? "0" : ((string[])this.var__main_inifile)[15], cul))
				break;}
			}
			
			// Switching off here covers both a pattern that ends on an on-step and the second call
			// that skipped the loop.
			this.__main_dzled1.DeActivateLed((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[0]) ? "0" : ((string[])this.var__main_inifile)[0], cul));
			// Waits slot 10 milliseconds, then with pbprofilevibrate "true" sets the ringer back
			// to vibrate, undoing the SetRingerOff done by the message handler.
			this.__main_thread1.Sleep((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[10]) ? "0" : ((string[])this.var__main_inifile)[10], cul));
			if (LCompareEqual(this.var__main_pbprofilevibrate, "true"))
			{
				this.__main_sndnotify.SetRingerVibrate();}
			return "";}
		catch (System.Exception ex)
		{
			// _step is set only once the loop setup has started. An exception before that point is
			// reported instead of retried, so there is no endless self-call.
			if (_step > 0)
			{
				// lastError keeps the exception, err holds the step reached, and localVars holds
				// _i then _vis for the call below.
				lastError = ex;
				this.err__main_threadcode4 = _step;
				this.localVars = new string[]
							{
								_i, _vis
							};
				return this.__main_threadcode4();}
			ShowError(ex, "__main_threadcode4");
			return "";}			
		}
		
		private string __main_mnuexit_click()
		{
		try{
			// Yes saves the settings. Any other answer reloads the INI, so unsaved edits in memory
			// are dropped before the program closes.
			if (MessageBox.Show("Save changes ?", "VibroCFG", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				this.__main_iniwrite();}
			else
			{
				this.__main_iniread();}
			this.var__main_close = "1";
			// Without a main form the program is closed directly.
			if (this.mainForm != null)
			{
				this.mainForm.Close();}
			else
			{
		this.CloseProgram();}
			return "";}
		catch (Exception ex)
		{
			this.ShowError(ex, "__main_mnuexit_click");
			return "";}		}
		
		/// <summary>
		/// Same scheme as __main_threadcode4 for SMS: entries from var__main_smspattern, pass
		/// length var__main_ismsanzarray and pass limit slot 9 (SMSREPEATPATTERN). A repeat of 3
		/// with four entries gives twelve timed steps.
		/// </summary>
		private string __main_threadcode2()
		{
			string _i = "";
			string _vis = "";
			int _step = 0;
		try{
		if (this.err__main_threadcode2 > 0)
			{
				_vis = this.localVars[1];
				_i = this.localVars[0];}
		if (this.err__main_threadcode2 == 1)
				this.err__main_threadcode2 = 0;
			else
			{
			_step = 1;
			_i = "0";
			// var__main_pidurchlauf is a field shared with the phone and e-mail routines, so each
			// routine resets it when it starts counting.
			this.var__main_pidurchlauf = "0";
			_vis = "false";
			while (true)
			{
				if (LCompareEqual(_vis, "true"))
				{
					this.__main_dzled1.DeActivateLed((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[0]) ? "0" : ((string[])this.var__main_inifile)[0], cul));
					_vis = "false";}
				else
				{
					this.__main_dzled1.ActivateLed((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[0]) ? "0" : ((string[])this.var__main_inifile)[0], cul));
					_vis = "true";}
				this.__main_thread1.Sleep((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_smspattern)[(int) Double.Parse(_i == "" ? "0" : _i, cul)]) ? "0" : ((string[])this.var__main_smspattern)[(int) Double.Parse(_i == "" ? "0" : _i, cul)], cul));
				_i = (Double.Parse(_i == "" ? "0" : _i, cul) + 1).ToString(cul);
				if (Double.Parse(_i == "" ? "0" : _i, cul) >= Double.Parse(this.var__main_ismsanzarray == "" ? "0" : this.var__main_ismsanzarray, cul))
				{
					_i = "0";
					this.var__main_pidurchlauf = (Double.Parse(this.var__main_pidurchlauf == "" ? "0" : this.var__main_pidurchlauf, cul) + 1).ToString(cul);}
				// As in the e-mail routine, a limit of 0 or an empty slot plays only the first
				// on-step.
				if (Double.Parse(this.var__main_pidurchlauf == "" ? "0" : this.var__main_pidurchlauf, cul) >= Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[9]) ? "0" : ((string[])this.var__main_inifile)[9], cul))
				break;}
			}
			
			this.__main_dzled1.DeActivateLed((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[0]) ? "0" : ((string[])this.var__main_inifile)[0], cul));
			this.__main_thread1.Sleep((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[10]) ? "0" : ((string[])this.var__main_inifile)[10], cul));
			// Restores vibrate only when the message handler saw the vibrate profile; the wait
			// before it uses slot 10, saved as SMSPROFILETIME.
			if (LCompareEqual(this.var__main_pbprofilevibrate, "true"))
			{
				this.__main_sndnotify.SetRingerVibrate();}
			return "";}
		catch (System.Exception ex)
		{
			// On the second call _i and _vis are restored, the loop is skipped and only the
			// LED-off, the wait and the ringer restore run; an exception there has _step 0 and is
			// reported.
			if (_step > 0)
			{
				lastError = ex;
				this.err__main_threadcode2 = _step;
				this.localVars = new string[]
							{
								_i, _vis
							};
				return this.__main_threadcode2();}
			ShowError(ex, "__main_threadcode2");
			return "";}			
		}
		
		/// <summary>
		/// Polls the volume-down and talk keys every 20 ms and sets var__main_pbende to "true" when
		/// either reads non-zero, then returns; that flag ends the phone pattern in
		/// __main_threadcode1.
		/// </summary>
		private string __main_threadcode3()
		{
			int _step = 0;
		try{
		// Only err value 1 skips the polling loop, which leaves nothing to do on the second call.
		if (this.err__main_threadcode3 > 0 && this.err__main_threadcode3 == 1)
				this.err__main_threadcode3 = 0;
			else
			{
				_step = 1;
				while (true)
				{
					if (this.__main_hwme.GetAsyncKeyStateMe(this.__main_hwme.VKTVOLUMEDOWN).ToString(cul) != "0")
					{
						this.var__main_pbende = "true";}
					if (this.__main_hwme.GetAsyncKeyStateMe(this.__main_hwme.VKTTALK).ToString(cul) != "0")
					{
						this.var__main_pbende = "true";}
					this.__main_thread1.Sleep(20);
				// The flag is read after both polls, so once set the loop ends within one 20 ms
				// cycle.
				if (LCompareEqual(this.var__main_pbende, "true"))
				break;}}
			return "";}
		catch (System.Exception ex)
		{
			if (_step > 0)
			{
				lastError = ex;
				this.err__main_threadcode3 = _step;
				// No locals need saving here, so an empty array is stored.
				this.localVars = new string[]
							{
							};
				return this.__main_threadcode3();}
			ShowError(ex, "__main_threadcode3");
			return "";}			
		}
		
		/// <summary>
		/// Plays the phone pattern with no pass limit: the LED toggles through
		/// var__main_phonepattern, restarting at entry 0 after var__main_iphoneanzarray entries,
		/// until var__main_pbende is "true".
		/// </summary>
		private string __main_threadcode1()
		{
			string _i = "";
			string _vis = "";
			int _step = 0;
		try{
		if (this.err__main_threadcode1 > 0)
			{
				_vis = this.localVars[1];
				_i = this.localVars[0];}
		if (this.err__main_threadcode1 == 1)
				this.err__main_threadcode1 = 0;
			else
			{
			_step = 1;
			_i = "0";
			this.var__main_pidurchlauf = "0";
			_vis = "false";
			while (true)
			{
				if (LCompareEqual(_vis, "true"))
				{
					this.__main_dzled1.DeActivateLed((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[0]) ? "0" : ((string[])this.var__main_inifile)[0], cul));
					_vis = "false";}
				else
				{
					this.__main_dzled1.ActivateLed((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[0]) ? "0" : ((string[])this.var__main_inifile)[0], cul));
					_vis = "true";
					// Here var__main_pidurchlauf counts LED-on pulses, not passes; with four
					// entries it rises by 2 per pass.
					this.var__main_pidurchlauf = (Double.Parse(this.var__main_pidurchlauf == "" ? "0" : this.var__main_pidurchlauf, cul) + 1).ToString(cul);}
				this.__main_thread1.Sleep((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_phonepattern)[(int) Double.Parse(_i == "" ? "0" : _i, cul)]) ? "0" : ((string[])this.var__main_phonepattern)[(int) Double.Parse(_i == "" ? "0" : _i, cul)], cul));
				_i = (Double.Parse(_i == "" ? "0" : _i, cul) + 1).ToString(cul);
				if (Double.Parse(_i == "" ? "0" : _i, cul) >= Double.Parse(this.var__main_iphoneanzarray == "" ? "0" : this.var__main_iphoneanzarray, cul))
				{
					_i = "0";}
				// pbende is read only after each full sleep, so stopping can lag by up to one
				// pattern entry.
				if (LCompareEqual(this.var__main_pbende, "true"))
				break;}
			
			this.__main_dzled1.DeActivateLed((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[0]) ? "0" : ((string[])this.var__main_inifile)[0], cul));
			}
			// This call also covers the second call after an exception, which skips the loop and
			// its own switch-off.
			this.__main_dzled1.DeActivateLed((int) Double.Parse(String.IsNullOrEmpty(((string[])this.var__main_inifile)[0]) ? "0" : ((string[])this.var__main_inifile)[0], cul));
			return "";}
		catch (System.Exception ex)
		{
			if (_step > 0)
			{
				lastError = ex;
				this.err__main_threadcode1 = _step;
				this.localVars = new string[]
							{
								_i, _vis
							};
				return this.__main_threadcode1();}
			ShowError(ex, "__main_threadcode1");
			return "";}			
		}
		
		/// <summary>
		/// Shows the start panel and leaves it as the only enabled one of the five panels, so the
		/// phone, SMS, e-mail and advanced panels take no input while it is in front.
		/// </summary>
		private string __main_mnuabout_click()
		{
		try{
			this.__main_panstart.BringToFront();
			this.__main_panstart.Enabled = Boolean.Parse("true".ToLower(cul));
			this.__main_panphone.Enabled = Boolean.Parse("false".ToLower(cul));
			this.__main_pansms.Enabled = Boolean.Parse("false".ToLower(cul));
			this.__main_panemail.Enabled = Boolean.Parse("false".ToLower(cul));
			this.__main_panadvance.Enabled = Boolean.Parse("false".ToLower(cul));
			return "";}
		catch (Exception ex)
		{
			this.ShowError(ex, "__main_mnuabout_click");
			return "";}		}
		
		/// <summary>
		/// Toggles the SMS test: from "true" the flag goes to "false" and thread2 starts; otherwise
		/// thread2 is aborted and the flag set to "true", so clicks alternate start and stop.
		/// </summary>
		private string __main_btnsmstest_click()
		{
		try{
			if (LCompareEqual(this.var__main_pbsmsvibrateend, "true"))
			{
				this.var__main_pbsmsvibrateend = "false";
				this.__main_thread2.Start("Main.ThreadCode2");}
			else
			{
				this.__main_thread2.Abort();
				this.var__main_pbsmsvibrateend = "true";}
			return "";}
		catch (Exception ex)
		{
			this.ShowError(ex, "__main_btnsmstest_click");
			return "";}		}
		
		
		/// <summary>
		/// Checks the comma-separated phone pattern when the box loses focus and only on success
		/// copies the parsed values into var__main_phonepattern and their count into
		/// var__main_iphoneanzarray.
		/// </summary>
		private string __main_txtphonepattern_lostfocus()
		{
			string _error = "";
			string _i = "";
			string _text = "";
			double _last;
			double _counter;
		try{
			_text = this.__main_txtphonepattern.Text;
			_error = "false";
			if (!LCompareEqual(_text, ""))
			{
				// var__main_sphonepattern takes the split result even when a check fails; only the
				// copy at the end depends on _error.
				this.var__main_sphonepattern = _text.Split(",".ToCharArray());
				// Fewer than two values can't give one on and one off time.
				if (((System.Array)this.var__main_sphonepattern).GetLength(0) < 2)
				{
					MessageBox.Show("Too few values for pattern! Set Default", this.var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
					_error = "true";
					// Resetting the text does not change var__main_phonepattern; the default
					// becomes live only when the box loses focus again and passes these checks.
					this.__main_txtphonepattern.Text = "500,500";
					this.__main_txtphonepattern.Focus();}
				// The checks are not exclusive: "5" has one value, so both the too-few and the
				// odd-count messages appear. An even count pairs each on time with an off time.
				if ((((System.Array)this.var__main_sphonepattern).GetLength(0) % 2).ToString(cul) != "0")
				{
					MessageBox.Show("Odd number of values for pattern!", this.var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
					_error = "true";
					this.__main_txtphonepattern.Text = "500,500";
					this.__main_txtphonepattern.Focus();}
				_i = "0";
				_last = ((System.Array)this.var__main_sphonepattern).GetLength(0) - 1;
				_counter = Double.Parse(_i, cul);
				// Each entry goes through Other.IsNumber, and each failing entry shows its own
				// message, so "100,x,y,200" shows two.
				while (_counter <= _last)
				{
					if (Other.IsNumber(((string[])this.var__main_sphonepattern)[(int) Double.Parse(_i == "" ? "0" : _i, cul)] ?? "") == "false")
					{
						MessageBox.Show("Incorrect characters in pattern! Set Default", this.var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
						_error = "true";
						this.__main_txtphonepattern.Text = "500,500";
						this.__main_txtphonepattern.Focus();}
					_counter = _counter + 1;
					_i = _counter.ToString(cul);
				}}
			else
			{
				// An empty box counts as a failed check and gets the same default text.
				MessageBox.Show("No pattern found! Set Default.", this.var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
				_error = "true";
				this.__main_txtphonepattern.Text = "500,500";
				this.__main_txtphonepattern.Focus();}
			if (LCompareEqual(_error, "false"))
			{
				this.var__main_phonepattern = this.var__main_sphonepattern;
				this.var__main_iphoneanzarray = ((System.Array)this.var__main_sphonepattern).GetLength(0).ToString(cul);}
			return "";}
		catch (Exception ex)
		{
			this.ShowError(ex, "__main_txtphonepattern_lostfocus");
			return "";}		}
		
		/// <summary>
		/// Saves the settings as KEY=value lines in a fixed order: slots 0, 4, 1, 2, 3, the phone
		/// pattern, slots 5 to 10, the SMS pattern, slots 11 to 16, the e-mail pattern. The file
		/// name is the app name plus ".INI".
		/// </summary>
		private string __main_iniwrite()
		{
			string _text = "";
			string _file = "";
			string _i = "";
			double _last;
			double _counter;
		try{
			_file = this.b4pdir + "\\" + this.var__main_csappname + ".INI";
			_text = "VIBRATORNR=" + ((string[])this.var__main_inifile)[0] + "\r\n";
			_text = _text + "PHONEAKTIV=" + ((string[])this.var__main_inifile)[4] + "\r\n";
			_text = _text + "PHONEPROFILENORMAL=" + ((string[])this.var__main_inifile)[1] + "\r\n";
			_text = _text + "PHONEPROFILESILENT=" + ((string[])this.var__main_inifile)[2] + "\r\n";
			_text = _text + "PHONEPROFILEVIBRATE=" + ((string[])this.var__main_inifile)[3] + "\r\n";
			_text = _text + "PHONEPATTERN=";
			_i = "0";
			// The entry count comes from the stored count string, not the array length; an empty
			// count gives _last -1, so no entries and a bare PHONEPATTERN= line.
			_last = (this.var__main_iphoneanzarray == "" ? 0d : Double.Parse(this.var__main_iphoneanzarray, cul)) - 1;
			_counter = Double.Parse(_i, cul);
			while (_counter <= _last)
			{
				_text = _text + ((string[])this.var__main_phonepattern)[(int) Double.Parse(_i == "" ? "0" : _i, cul)];
				// A comma follows every entry but the last: with a count of 3 the line reads
				// a,b,c.
				if (Double.Parse(_i == "" ? "0" : _i, cul) < Double.Parse(this.var__main_iphoneanzarray == "" ? "0" : this.var__main_iphoneanzarray, cul) - 1)
				{
					_text = _text + ",";}
				_counter = _counter + 1;
				_i = _counter.ToString(cul);
			}
			_text = _text + "\r\n";
			_text = _text + "SMSAKTIV=" + ((string[])this.var__main_inifile)[5] + "\r\n";
			_text = _text + "SMSPROFILENORMAL=" + ((string[])this.var__main_inifile)[6] + "\r\n";
			_text = _text + "SMSPROFILESILENT=" + ((string[])this.var__main_inifile)[7] + "\r\n";
			_text = _text + "SMSPROFILEVIBRATE=" + ((string[])this.var__main_inifile)[8] + "\r\n";
			_text = _text + "SMSREPEATPATTERN=" + ((string[])this.var__main_inifile)[9] + "\r\n";
			_text = _text + "SMSPROFILETIME=" + ((string[])this.var__main_inifile)[10] + "\r\n";
			_text = _text + "SMSPATTERN=";
			_i = "0";
			_last = (this.var__main_ismsanzarray == "" ? 0d : Double.Parse(this.var__main_ismsanzarray, cul)) - 1;
			_counter = Double.Parse(_i, cul);
			while (_counter <= _last)
			{
				_text = _text + ((string[])this.var__main_smspattern)[(int) Double.Parse(_i == "" ? "0" : _i, cul)];
				if (Double.Parse(_i == "" ? "0" : _i, cul) < Double.Parse(this.var__main_ismsanzarray == "" ? "0" : this.var__main_ismsanzarray, cul) - 1)
				{
					_text = _text + ",";}
				_counter = _counter + 1;
				_i = _counter.ToString(cul);
			}
			_text = _text + "\r\n";
			_text = _text + "EMAILAKTIV=" + ((string[])this.var__main_inifile)[11] + "\r\n";
			_text = _text + "EMAILPROFILENORMAL=" + ((string[])this.var__main_inifile)[12] + "\r\n";
			_text = _text + "EMAILPROFILESILENT=" + ((string[])this.var__main_inifile)[13] + "\r\n";
			_text = _text + "EMAILPROFILEVIBRATE=" + ((string[])this.var__main_inifile)[14] + "\r\n";
			_text = _text + "EMAILREPEATPATTERN=" + ((string[])this.var__main_inifile)[15] + "\r\n";
			_text = _text + "EMAILPROFILETIME=" + ((string[])this.var__main_inifile)[16] + "\r\n";
			_text = _text + "EMAILPATTERN=";
			_i = "0";
			_last = (this.var__main_iemailanzarray == "" ? 0d : Double.Parse(this.var__main_iemailanzarray, cul)) - 1;
			_counter = Double.Parse(_i, cul);
			while (_counter <= _last)
			{
				_text = _text + ((string[])this.var__main_emailpattern)[(int) Double.Parse(_i == "" ? "0" : _i, cul)];
				if (Double.Parse(_i == "" ? "0" : _i, cul) < Double.Parse(this.var__main_iemailanzarray == "" ? "0" : this.var__main_iemailanzarray, cul) - 1)
				{
					_text = _text + ",";}
				_counter = _counter + 1;
				_i = _counter.ToString(cul);
			}
			_text = _text + "\r\n";
			// All spaces are removed from the whole text, keys and values alike, before writing.
			_text = _text.Replace(" ", "");
			// The ASCII writer is kept in htStreams under "_main_con1" only for this write and is
			// closed and removed right after.
			htStreams.Add("_main_con1", new CStreamWriter(System.IO.Path.Combine(this.b4pdir, _file), false, System.Text.Encoding.ASCII));
			((StreamWriter) htStreams["_main_con1"]).WriteLine(_text);
			if (htStreams.Contains("_main_con1"))
			{
				((IStream) htStreams["_main_con1"]).Close();
				htStreams.Remove("_main_con1");
				GC.Collect();}
			return "";}
		catch (Exception ex)
		{
			this.ShowError(ex, "__main_iniwrite");
			return "";}		}
	}
}
