/*
 * Drives the whole settings program through its window as a user would, each test starting a fresh
 * Program from Ui.cs with some settings lines replaced. Clicks on menu entries and checkboxes,
 * typed patterns and number boxes are checked against the pages shown, the slot array behind
 * Program.Slots and the settings file written back. Ui.Answer clicks message box buttons from a
 * timer while an action runs and returns the boxes' texts, so tests assert the dialogs too.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Slots as the tests use them: 0 the LED number, 1 to 3 phone profiles, 4 phone active, 5 SMS
	/// active, 6 to 8 SMS profiles, 9 SMS repeat, 10 silent delay, 11 email active, 12 to 14 email
	/// profiles, 15 email repeat, 16 email time. Each slot holds text, so a checkbox gives "1" or
	/// "0".
	/// </summary>
	public class ProgramTests
	{
		/// <summary>
		/// PHONEPROFILESILENT=1 checks the second phone profile box, not the first. The start page
		/// is first in the form and enabled while the phone page is not; the phone pattern box is
		/// enabled because phone is active, the SMS one is not.
		/// </summary>
		[Fact]
		public void StartFillsTheFormFromTheSettingsAndShowsTheStartPage()
		{
			using (Program p = new Program("PHONEAKTIV=1", "PHONEPROFILESILENT=1", "PHONEPATTERN=200,800,200,800", "SMSREPEATPATTERN=3", "EMAILPROFILETIME=45", "VIBRATORNR=1"))
			{
				Assert.True(p.b.__main_frmhaupt.Visible);
				Assert.Same(p.b.__main_panstart, p.b.__main_frmhaupt.Controls[0]);
				Assert.True(p.b.__main_panstart.Enabled);
				Assert.False(p.b.__main_panphone.Enabled);
				Assert.Equal(new[] { "Hide", "Exit", "Phone", "SMS", "EMail", "Advance", "About" }, p.b.__main_mnumenu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
				Assert.True(p.b.__main_chkphoneaktiv.Checked);
				Assert.True(p.b.__main_chkphoneprofile2.Checked);
				Assert.False(p.b.__main_chkphoneprofile1.Checked);
				Assert.Equal("200,800,200,800", p.b.__main_txtphonepattern.Text);
				p.b.__main_mnuphone.PerformClick();
				Assert.True(p.b.__main_txtphonepattern.Enabled);
				p.b.__main_mnusms.PerformClick();
				Assert.True(p.b.__main_pansms.Enabled);
				Assert.False(p.b.__main_txtsmspattern.Enabled);
				Assert.Equal(3, p.b.__main_numsmsrepeatpattern.Value);
				Assert.Equal(45, p.b.__main_numemailtime.Value);
				Assert.Equal(1, p.b.__main_numvibrator.Value);
				Assert.Equal(5000, p.b.__main_numsmssilenttimeout.Value);
			}
		}

		/// <summary>
		/// About brings back the start panel, so all five entries are covered; after each, exactly
		/// one of the five panels is enabled.
		/// </summary>
		[Fact]
		public void EachMenuEntryBringsItsPageToTheFrontAndLeavesOnlyItEnabled()
		{
			using (Program p = new Program())
			{
				var pages = new[] { Tuple.Create(p.b.__main_mnuphone, (Panel)p.b.__main_panphone), Tuple.Create(p.b.__main_mnusms, (Panel)p.b.__main_pansms),
					Tuple.Create(p.b.__main_mnuemail, (Panel)p.b.__main_panemail), Tuple.Create(p.b.__main_mnuadvance, (Panel)p.b.__main_panadvance),
					Tuple.Create(p.b.__main_mnuabout, (Panel)p.b.__main_panstart) };
				foreach (var page in pages)
				{
					page.Item1.PerformClick();
					Assert.Same(page.Item2, p.b.__main_frmhaupt.Controls[0]);
					Assert.Equal(new[] { page.Item2 }, pages.Select(q => q.Item2).Where(q => q.Enabled));
				}
			}
		}

		/// <summary>
		/// A second click on profile 2 clears its slot. A valid pattern shows no message and is
		/// split at commas into var__main_phonepattern; turning phone off disables the pattern and
		/// profile boxes again.
		/// </summary>
		[Fact]
		public void PhonePageSetsItsSlotsAndEnablesItsControls()
		{
			using (Program p = new Program())
			{
				p.b.__main_mnuphone.PerformClick();
				Ui.Click(p.b.__main_chkphoneaktiv);
				Assert.Equal("1", p.Slots[4]);
				Assert.True(p.b.__main_btnphonetest.Enabled && p.b.__main_chkphoneprofile3.Enabled);
				Ui.Click(p.b.__main_chkphoneprofile1);
				Ui.Click(p.b.__main_chkphoneprofile2);
				Ui.Click(p.b.__main_chkphoneprofile3);
				Assert.Equal(new[] { "1", "1", "1" }, p.Slots.Skip(1).Take(3));
				Ui.Click(p.b.__main_chkphoneprofile2);
				Assert.Equal("0", p.Slots[2]);
				Assert.Empty(Ui.Type(p.b.__main_txtphonepattern, "200,800,200,800"));
				Assert.Equal(new[] { "200", "800", "200", "800" }, (string[])p.b.var__main_phonepattern);
				Ui.Click(p.b.__main_chkphoneaktiv);
				Assert.Equal("0", p.Slots[4]);
				Assert.False(p.b.__main_txtphonepattern.Enabled || p.b.__main_chkphoneprofile1.Enabled);
			}
		}

		/// <summary>
		/// Setting a number box's Value raises its change event, which fills slot 9 with "4".
		/// var__main_ismsanzarray holds the count of pattern values as text.
		/// </summary>
		[Fact]
		public void SmsPageSetsItsSlotsAndEnablesItsControls()
		{
			using (Program p = new Program())
			{
				p.b.__main_mnusms.PerformClick();
				Ui.Click(p.b.__main_chksmsaktiv);
				Assert.Equal("1", p.Slots[5]);
				Assert.True(p.b.__main_numsmsrepeatpattern.Enabled && p.b.__main_btnsmstest.Enabled);
				Ui.Click(p.b.__main_chksmsprofile1);
				Ui.Click(p.b.__main_chksmsprofile2);
				Ui.Click(p.b.__main_chksmsprofile3);
				p.b.__main_numsmsrepeatpattern.Value = 4;
				Assert.Equal(new[] { "1", "1", "1", "4" }, p.Slots.Skip(6).Take(4));
				Assert.Empty(Ui.Type(p.b.__main_txtsmspattern, "100,900"));
				Assert.Equal("2", p.b.var__main_ismsanzarray);
				Ui.Click(p.b.__main_chksmsaktiv);
				Assert.False(p.b.__main_txtsmspattern.Enabled || p.b.__main_chksmsprofile3.Enabled);
			}
		}

		/// <summary>
		/// As for SMS, with the repeat and time boxes in slots 15 and 16 and four pattern values
		/// counted.
		/// </summary>
		[Fact]
		public void EmailPageSetsItsSlotsAndEnablesItsControls()
		{
			using (Program p = new Program())
			{
				p.b.__main_mnuemail.PerformClick();
				Ui.Click(p.b.__main_chkemailaktiv);
				Assert.Equal("1", p.Slots[11]);
				Assert.True(p.b.__main_numemailrepeatpattern.Enabled && p.b.__main_chkemailprofile1.Enabled);
				Ui.Click(p.b.__main_chkemailprofile1);
				Ui.Click(p.b.__main_chkemailprofile2);
				Ui.Click(p.b.__main_chkemailprofile3);
				p.b.__main_numemailrepeatpattern.Value = 2;
				p.b.__main_numemailtime.Value = 60;
				Assert.Equal(new[] { "1", "1", "1", "2", "60" }, p.Slots.Skip(12).Take(5));
				Assert.Empty(Ui.Type(p.b.__main_txtemailpattern, "300,300,100,100"));
				Assert.Equal("4", p.b.var__main_iemailanzarray);
				Ui.Click(p.b.__main_chkemailaktiv);
				Assert.False(p.b.__main_txtemailpattern.Enabled || p.b.__main_btnemailtest.Enabled);
			}
		}

		[Fact]
		public void AdvancePageSetsTheLedNumberAndTheSilentDelay()
		{
			using (Program p = new Program())
			{
				p.b.__main_mnuadvance.PerformClick();
				p.b.__main_numvibrator.Value = 1;
				p.b.__main_numsmssilenttimeout.Value = 2500;
				Assert.Equal("1", p.Slots[0]);
				Assert.Equal("2500", p.Slots[10]);
			}
		}

		/// <summary>
		/// Yes saves and returns to the start page. A second b4p started on the same folder reads
		/// the saved file; Program.Close then disposes its timers and window as Dispose does for p.
		/// </summary>
		[Fact]
		public void HideWithYesSavesAndTheNextStartShowsTheNewValues()
		{
			string dir;
			using (Program p = new Program())
			{
				Ui.Click(p.b.__main_chksmsaktiv);
				Ui.Type(p.b.__main_txtsmspattern, "200,800,200,800");
				Assert.Equal(new[] { "Save changes ?" }, Ui.Answer("Yes", () => p.b.__main_mnuhide.PerformClick()));
				Assert.Contains("SMSAKTIV=1", File.ReadAllLines(p.Ini));
				Assert.Contains("SMSPATTERN=200,800,200,800", File.ReadAllLines(p.Ini));
				Assert.Same(p.b.__main_panstart, p.b.__main_frmhaupt.Controls[0]);
				dir = p.Dir;
			}
			Dbasic.b4p again = new Dbasic.b4p();
			again.b4pdir = dir;
			again.Start();
			Assert.True(again.__main_chksmsaktiv.Checked);
			Assert.Equal("200,800,200,800", again.__main_txtsmspattern.Text);
			Program.Close(again);
		}

		/// <summary>
		/// The inner Answer says No to the save question; the outer one clicks OK on any box that
		/// follows, and the test only requires that none starts with "An error". No leaves the file
		/// as it was and reloads slots and controls from it.
		/// </summary>
		[Fact]
		public void HideWithNoDropsTheEdits()
		{
			using (Program p = new Program("VIBRATORNR=2"))
			{
				string before = File.ReadAllText(p.Ini);
				Ui.Click(p.b.__main_chkphoneaktiv);
				p.b.__main_numsmssilenttimeout.Value = 100;
				Assert.DoesNotContain(Ui.Answer("OK", () => Ui.Answer("No", () => p.b.__main_mnuhide.PerformClick())), t => t.StartsWith("An error"));
				Assert.Equal(before, File.ReadAllText(p.Ini));
				Assert.Equal("0", p.Slots[4]);
				Assert.False(p.b.__main_chkphoneaktiv.Checked);
				Assert.Equal(1, p.b.__main_numvibrator.Value);
				Assert.Equal(5000, p.b.__main_numsmssilenttimeout.Value);
			}
		}

		/// <summary>
		/// The closes counter shows FormClosed fires once, though exiting both saves and disposes
		/// the form.
		/// </summary>
		[Fact]
		public void ExitSavesAndEndsTheProgramOnce()
		{
			using (Program p = new Program())
			{
				int closes = 0;
				p.b.__main_frmhaupt.FormClosed += delegate { closes++; };
				p.b.__main_numvibrator.Value = 1;
				Assert.Equal(new[] { "Save changes ?" }, Ui.Answer("Yes", () => p.b.__main_mnuexit.PerformClick()));
				Assert.Contains("VIBRATORNR=1", File.ReadAllLines(p.Ini));
				Assert.True(p.b.__main_frmhaupt.IsDisposed);
				Assert.Equal(1, closes);
			}
		}

		/// <summary>
		/// Pump runs the window's timers until var__main_close reads "0"; after that Close leaves
		/// the form undisposed and sets var__main_todayscreen to "1", and activating the form sets
		/// it back to "0".
		/// </summary>
		[Fact]
		public void ClosingTheWindowAfterStartHidesItAndComingBackClearsTheFlag()
		{
			using (Program p = new Program())
			{
				Assert.True(Ui.Pump(() => p.b.var__main_close == "0", 5000));
				p.b.__main_frmhaupt.Close();
				Assert.False(p.b.__main_frmhaupt.IsDisposed);
				Assert.Equal("1", p.b.var__main_todayscreen);
				Ui.Raise(p.b.__main_frmhaupt, "OnActivated");
				Assert.Equal("0", p.b.var__main_todayscreen);
			}
		}

		/// <summary>
		/// Each bad text shows its messages in order and puts "500,500" in the box, but the pattern
		/// variables keep "100,100" from the settings. "7" fails two checks, too few values and an
		/// odd count, so two boxes appear; "1,2,3" only fails the odd count.
		/// </summary>
		[Theory]
		[InlineData("", "No pattern found! Set Default.")]
		[InlineData("1,2,3", "Odd number of values for pattern!")]
		[InlineData("5a,500", "Incorrect characters in pattern! Set Default")]
		[InlineData("7", "Too few values for pattern! Set Default|Odd number of values for pattern!")]
		public void EveryPatternBoxRefusesABadPatternAndSetsTheDefault(string text, string messages)
		{
			using (Program p = new Program("PHONEPATTERN=100,100", "SMSPATTERN=100,100", "EMAILPATTERN=100,100"))
			{
				foreach (TextBox box in new TextBox[] { p.b.__main_txtphonepattern, p.b.__main_txtsmspattern, p.b.__main_txtemailpattern })
				{
					Assert.Equal(messages.Split('|'), Ui.Type(box, text));
					Assert.Equal("500,500", box.Text);
				}
				Assert.Equal(new[] { "100", "100" }, (string[])p.b.var__main_phonepattern);
				Assert.Equal(new[] { "100", "100" }, (string[])p.b.var__main_smspattern);
				Assert.Equal(new[] { "100", "100" }, (string[])p.b.var__main_emailpattern);
			}
		}

		/// <summary>
		/// After saving, the file has 20 non-empty lines and the overridden values read back as
		/// given; the six-value SMS pattern gives a count of "6".
		/// </summary>
		[Fact]
		public void SettingsWrittenBackReadTheSame()
		{
			using (Program p = new Program("SMSPATTERN=1,2,3,4,5,6", "EMAILAKTIV=1", "SMSPROFILETIME=250"))
			{
				Ui.Answer("Yes", () => p.b.__main_mnuhide.PerformClick());
				string[] lines = File.ReadAllLines(p.Ini).Where(l => l != "").ToArray();
				Assert.Equal(20, lines.Length);
				Assert.Contains("SMSPATTERN=1,2,3,4,5,6", lines);
				Assert.Contains("EMAILAKTIV=1", lines);
				Assert.Contains("SMSPROFILETIME=250", lines);
				Assert.Equal("6", p.b.var__main_ismsanzarray);
			}
		}
	}
}
