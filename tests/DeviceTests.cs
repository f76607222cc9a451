/*
 * Xunit tests that start the program with settings lines, drive it by clicking its buttons or by
 * writing files into the device folder, and check the LED changes in led.log. State files under
 * state/ stand for calls and unread e-mail, a file under sms/ is one received message, and the
 * sound profile is set by a registry value file. Each test waits with a time limit and, when
 * nothing should happen, checks that nothing did within a shorter one.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>The Test buttons and the three notifications, on the device stand-in.</summary>
	public class DeviceTests
	{
		/// <summary>
		/// Settings lines in the file's key=value form; Quick sets SMSPROFILETIME to 300.
		/// </summary>
		const string Sms = "SMSAKTIV=1", Normal = "SMSPROFILENORMAL=1", Vibrate = "SMSPROFILEVIBRATE=1", Quick = "SMSPROFILETIME=300";

		static string[] Leds(Program p)
		{
			string log = Path.Combine(p.Device, "led.log");
			// Keeps the text after each line's first space, so "123 0 1" gives "0 1"; with no log
			// file the result is empty.
			return File.Exists(log) ? File.ReadAllLines(log).Select(l => l.Substring(l.IndexOf(' ') + 1)).ToArray() : new string[0];
		}

		static void Put(Program p, string file, string text)
		{
			// Creates the subfolder, such as state/ or sms/, before writing into it.
			Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(p.Device, file)));
			File.WriteAllText(Path.Combine(p.Device, file), text);
		}

		static void Profile(Program p, string sound)
		{
			// The registry is kept as files: the key path, then the value name with ".sz".
			Put(p, "registry/HKCU/ControlPanel/Sounds/RingTone0/Sound.sz", sound);
		}

		/// <summary>Lets the watchers see the device folder for a while; returns the LED changes by then.</summary>
		static string[] Wait(Program p, int count, int ms = 3000)
		{
			// Returns whatever the log holds at the time limit, so a caller that compares the
			// length also checks the count.
			Ui.Pump(() => Leds(p).Length >= count, ms);
			return Leds(p);
		}

		[Fact]
		public void PhoneTestBlinksThePatternUntilTheSecondPress()
		{
			using (Program p = new Program("PHONEAKTIV=1", "PHONEPATTERN=100,100"))
			{
				// The second press comes 450 ms after the first, while a 100 on, 100 off pattern
				// is still running.
				Timer again = new Timer();
				again.Interval = 450;
				again.Tick += delegate { again.Stop(); Ui.Click(p.b.__main_btnphonetest); };
				again.Start();
				Ui.Click(p.b.__main_btnphonetest);
				string[] leds = Leds(p);
				// Four to seven changes allow for timing; the last entry must be the LED turned
				// off.
				Assert.InRange(leds.Length, 4, 7);
				Assert.Equal(new[] { "0 1", "0 0", "0 1", "0 0" }, leds.Take(4));
				Assert.Equal("0 0", leds.Last());
				Assert.Equal("true", p.b.var__main_pbphonevibrateend);
			}
		}

		[Theory]
		[InlineData("sms")]
		[InlineData("email")]
		public void SmsAndEmailTestPlayTheirRepeatCountOnAThread(string page)
		{
			using (Program p = new Program(Sms, "EMAILAKTIV=1", "SMSREPEATPATTERN=2", "EMAILREPEATPATTERN=2", "SMSPATTERN=50,50", "EMAILPATTERN=50,50", Quick))
			{
				Button test = page == "sms" ? (Button)p.b.__main_btnsmstest : p.b.__main_btnemailtest;
				Ui.Click(test);
				// A 50,50 pattern repeated twice gives four changes, then one final "0 0".
				Assert.Equal(new[] { "0 1", "0 0", "0 1", "0 0", "0 0" }, Wait(p, 5));
				Assert.True(Ui.Pump(() => !p.b.__main_thread2.Running, 2000));
				Ui.Click(test);
				Ui.Click(test);
				// After the earlier run has ended, two more presses still leave a thread running;
				// the third must end it within 2000 ms.
				Assert.True(p.b.__main_thread2.Running);
				Ui.Click(test);
				Assert.True(p.b.__main_thread2.ControlRef.Join(2000));
			}
		}

		[Fact]
		public void ACallBlinksUntilVolumeDownOrTheCallEnds()
		{
			using (Program p = new Program("PHONEAKTIV=1", "PHONEPROFILENORMAL=1", "PHONEPATTERN=100,100"))
			{
				Put(p, "state/PhoneIncomingCall", "1");
				Assert.Equal(new[] { "0 1", "0 0", "0 1" }, Wait(p, 3));
				// The file under keys/ must stop both call threads and leave the LED off.
				Put(p, "keys/118", "");
				Assert.True(Ui.Pump(() => !p.b.__main_thread1.Running && !p.b.__main_thread3.Running, 2000));
				Assert.Equal("0 0", Leds(p).Last());
				File.Delete(Path.Combine(p.Device, "keys/118"));
				Put(p, "state/PhoneIncomingCall", "0");
				// A count of 100 is never reached, so this is a 300 ms pause in which the watchers
				// see the state go to "0".
				Wait(p, 100, 300);
				Put(p, "state/PhoneIncomingCall", "1");
				Assert.True(Ui.Pump(() => p.b.__main_thread1.Running, 2000));
				Put(p, "state/PhoneIncomingCall", "0");
				Assert.True(Ui.Pump(() => !p.b.__main_thread1.Running, 2000));
				Assert.Equal("0 0", Leds(p).Last());
			}
		}

		[Theory]
		[InlineData("PHONEAKTIV=0", "", "PhoneIncomingCall")]
		[InlineData("PHONEPROFILESILENT=0", "*none*", "PhoneIncomingCall")]
		[InlineData("PHONEPROFILENORMAL=1", "", "PhoneCallTalking")]
		public void NoCallBlinksWhenItsBoxIsOffOrACallIsTalked(string setting, string sound, string talking)
		{
			// The test's setting comes last, and a repeated key keeps its last value, so
			// "PHONEPROFILESILENT=0" overrides "=1".
			using (Program p = new Program("PHONEAKTIV=1", "PHONEPROFILENORMAL=1", "PHONEPROFILESILENT=1", setting))
			{
				if (sound != "")
					Profile(p, sound);
				Put(p, "state/" + talking, "1");
				Put(p, "state/PhoneIncomingCall", "1");
				Assert.Empty(Wait(p, 1, 600));
			}
		}

		[Fact]
		public void AnSmsInTheVibrateProfileSilencesTheRingerWhileItPlays()
		{
			using (Program p = new Program(Sms, Vibrate, Quick))
			{
				// The Options value is read before the message arrives and must be the same
				// afterwards.
				string options = "registry/HKCU/ControlPanel/Notifications/{A877D65B-239C-47a7-9304-0D347F580408}/Options.dword";
				string before = File.ReadAllText(Path.Combine(p.Device, options));
				Profile(p, "*vibrate*");
				Put(p, "sms/1", "hello");
				Assert.Equal(3, Wait(p, 3).Length);
				// The sound file reads "None" while the pattern plays, then returns to "Vibrate".
				Assert.StartsWith("None", File.ReadAllText(Path.Combine(p.Device, "sound")));
				Assert.True(Ui.Pump(() => File.ReadAllText(Path.Combine(p.Device, "sound")).StartsWith("Vibrate"), 3000));
				Assert.Equal(before, File.ReadAllText(Path.Combine(p.Device, options)));
				Assert.False(File.Exists(Path.Combine(p.Device, "sms/1")));
			}
		}

		/// <summary>
		/// With only the normal box on, the vibrate profile plays nothing, since SMSPROFILEVIBRATE
		/// is not set.
		/// </summary>
		[Theory]
		[InlineData("", Normal, 3)]
		[InlineData("*none*", Normal, 0)]
		[InlineData("*none*", "SMSPROFILESILENT=1", 3)]
		[InlineData("", "SMSAKTIV=0", 0)]
		[InlineData("*vibrate*", Normal, 0)]
		public void AnSmsPlaysOnlyWhenItsBoxAndTheActiveProfilesBoxAreOn(string sound, string setting, int changes)
		{
			using (Program p = new Program(Sms, Normal, Quick, setting))
			{
				if (sound != "")
					Profile(p, sound);
				Put(p, "sms/1", "hello");
				// When no change is expected, only 800 ms is waited.
				Assert.Equal(changes, Wait(p, 3, changes == 0 ? 800 : 3000).Length);
				// Nothing played means the sound file was never written.
				Assert.False(changes == 0 && File.Exists(Path.Combine(p.Device, "sound")));
			}
		}

		[Theory]
		[InlineData("1", "", "EMAILPROFILENORMAL=1", 3)]
		[InlineData("1", "", "EMAILAKTIV=0", 0)]
		[InlineData("0", "", "EMAILPROFILENORMAL=1", 0)]
		[InlineData("1", "*vibrate*", "EMAILPROFILENORMAL=1", 0)]
		public void NewEmailPlaysWhenTheUnreadStateIsNotZero(string unread, string sound, string setting, int changes)
		{
			using (Program p = new Program("EMAILAKTIV=1", "EMAILPROFILENORMAL=1", Quick, setting))
			{
				if (sound != "")
					Profile(p, sound);
				if (unread == "0")
				{
					// The state is first set to "2" and its run allowed to finish, so the change
					// to "0" below is a real change, seen on a fresh log.
					Put(p, "state/MessagingTotalEmailUnread", "2");
					Wait(p, 3);
					Assert.True(Ui.Pump(() => !p.b.__main_thread2.Running, 2000));
					File.Delete(Path.Combine(p.Device, "led.log"));
				}
				// The e-mail handler acts only on a state other than "0", so "0" must give no
				// changes.
				Put(p, "state/MessagingTotalEmailUnread", unread);
				Assert.Equal(changes, Wait(p, 3, changes == 0 ? 800 : 3000).Length);
				Assert.False(changes == 0 && File.Exists(Path.Combine(p.Device, "sound")));
			}
		}
	}
}
