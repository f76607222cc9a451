/*
 * Checks the helper libraries a program of this dialect calls, from registry, LEDs and ringer to
 * threads, processes, the reflection wrapper Door and bit operations. The device libraries work on
 * plain files under the folder named in the DEVICE_DIR environment variable, so each test gets a
 * fresh one in the temp directory. That variable is process-wide and Program in Ui.cs sets it too,
 * which is why the assembly runs its tests one at a time.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace Tests
{
	/// <summary>The libraries as a caller uses them; the device ones on a device folder of their own.</summary>
	public class LibraryTests : IDisposable
	{
		readonly string device = Path.Combine(Path.GetTempPath(), "dbasic-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// xUnit builds a new instance for every test, so each test starts with an empty registry
		/// tree and a leds file holding 3, the count GetLedsCount reports.
		/// </summary>
		public LibraryTests()
		{
			Directory.CreateDirectory(Path.Combine(device, "registry/HKCU"));
			File.WriteAllText(Path.Combine(device, "leds"), "3");
			Environment.SetEnvironmentVariable("DEVICE_DIR", device);
		}

		public void Dispose()
		{
			Directory.Delete(device, true);
		}

		/// <summary>
		/// Key paths start with a backslash and "" is the root key; CreateSubKey takes the parent
		/// path, then the new name. Value names come back sorted, not in the order they were set. A
		/// string written over a DWORD changes the value's kind, a deleted value reads as "", and
		/// deleting Test drops its Child too.
		/// </summary>
		[Fact]
		public void RegistryKeepsKeysAndValuesOfEachKind()
		{
			Registry.Registry reg = new Registry.Registry();
			reg.RootKey(Registry.Registry.rtCurrentUser);
			reg.CreateSubKey("", "Software\\Test");
			reg.CreateSubKey("\\Software\\Test", "Child");
			reg.SetStringValue("\\Software\\Test", "Name", "Grüße");
			reg.SetDWordValue("\\Software\\Test", "Count", -1);
			reg.SetMultiStringValue("\\Software\\Test", "Lines", new[] { "a", "bc" });
			reg.SetBinaryValue("\\Software\\Test", "Raw", new byte[] { 0, 1, 255 });
			Assert.Equal("Grüße", reg.GetString("\\Software\\Test", "Name"));
			Assert.Equal(-1, reg.GetInt("\\Software\\Test", "Count"));
			Assert.Equal(new[] { "a", "bc" }, reg.GetStringsArray("\\Software\\Test", "Lines"));
			Assert.Equal(new byte[] { 0, 1, 255 }, reg.GetBytesArray("\\Software\\Test", "Raw"));
			Assert.Equal(new[] { "REG_SZ", "REG_DWORD", "REG_MULTI_SZ", "REG_BINARY" }, new[] { "Name", "Count", "Lines", "Raw" }.Select(v => reg.GetValueKind("\\Software\\Test", v)));
			Assert.Equal(new[] { "Count", "Lines", "Name", "Raw" }, reg.GetValueNames("\\Software\\Test"));
			Assert.Equal(new[] { "Child" }, reg.GetSubKeyNames("\\Software\\Test"));
			Assert.Equal(4, reg.ValueCount("\\Software\\Test"));
			Assert.Equal(1, reg.SubKeyCount("\\Software\\Test"));
			reg.SetStringValue("\\Software\\Test", "Count", "now text");
			Assert.Equal("REG_SZ", reg.GetValueKind("\\Software\\Test", "Count"));
			reg.DeleteValue("\\Software\\Test", "Raw");
			Assert.Equal(3, reg.ValueCount("\\Software\\Test"));
			Assert.Equal("", reg.GetString("\\Software\\Test", "Raw"));
			reg.SetMultiStringValue("\\Software\\Test", "Lines", new string[0]);
			Assert.Empty(reg.GetStringsArray("\\Software\\Test", "Lines"));
			reg.DeleteSubKey("\\Software", "Test");
			Assert.Empty(reg.GetSubKeyNames("\\Software"));
		}

		/// <summary>
		/// Assert.Throws wants the exact type, so a missing key gives a plain ExternalException
		/// while a missing value's kind gives the derived Win32Exception.
		/// </summary>
		[Fact]
		public void RegistryThrowsOnAMissingKeyAndValueKind()
		{
			Registry.Registry reg = new Registry.Registry();
			reg.RootKey(Registry.Registry.rtCurrentUser);
			Assert.Throws<ExternalException>(() => reg.GetString("\\No\\Such", "Name"));
			Assert.Throws<System.ComponentModel.Win32Exception>(() => reg.GetValueKind("", "Missing"));
		}

		/// <summary>
		/// Each switch writes "1" or "0" to a file named led plus the LED number and appends one
		/// line to led.log; Trim allows for a trailing newline.
		/// </summary>
		[Fact]
		public void LedsCountAndSwitch()
		{
			LEDs.LEDs leds = new LEDs.LEDs();
			Assert.Equal(3, leds.GetLedsCount());
			leds.ActivateLed(2);
			Assert.Equal("1", File.ReadAllText(Path.Combine(device, "led2")).Trim());
			leds.DeActivateLed(2);
			Assert.Equal("0", File.ReadAllText(Path.Combine(device, "led2")).Trim());
			Assert.Equal(2, File.ReadAllLines(Path.Combine(device, "led.log")).Length);
		}

		/// <summary>
		/// SaveSound keeps the sound file's whole text, each ringer call rewrites its first word,
		/// and RestoreSound writes the kept text back unchanged.
		/// </summary>
		[Fact]
		public void NotificationSetsTheRingerAndRestoresTheSavedSound()
		{
			clsNotification n = new clsNotification();
			File.WriteAllText(Path.Combine(device, "sound"), "File\n\\Windows\\Ring.wav\n");
			Assert.Equal(0, n.SaveSound());
			Assert.Equal(0, n.SetRingerVibrate());
			Assert.StartsWith("Vibrate", File.ReadAllText(Path.Combine(device, "sound")));
			n.SetRingerOff();
			Assert.StartsWith("None", File.ReadAllText(Path.Combine(device, "sound")));
			n.SetRingerOn();
			Assert.StartsWith("On", File.ReadAllText(Path.Combine(device, "sound")));
			Assert.Equal(0, n.RestoreSound());
			Assert.Equal("File\n\\Windows\\Ring.wav\n", File.ReadAllText(Path.Combine(device, "sound")));
		}

		/// <summary>
		/// A key counts as down while a file named by its decimal key code exists under keys;
		/// without that folder the result is 0. -32768 is a 16-bit value with only the top bit set,
		/// the down flag, and both calls report it.
		/// </summary>
		[Fact]
		public void HardWareMeTellsAKeyDown()
		{
			HardWareMe hw = new HardWareMe();
			Assert.Equal(0, hw.GetAsyncKeyStateMe(hw.VKTTALK));
			Directory.CreateDirectory(Path.Combine(device, "keys"));
			File.WriteAllText(Path.Combine(device, "keys", hw.VKTTALK.ToString()), "");
			Assert.Equal(-32768, hw.GetAsyncKeyStateMe(hw.VKTTALK));
			Assert.Equal(-32768, hw.GetKeyStateMe(hw.VKTTALK));
		}
			/// <summary>
			/// RemoveItem(0) drops Copy, so Paste is at index 1. The sender Click gets is an array
			/// of the menu and the event name.
			/// </summary>
			[Fact]
		public void ContextMenuClickTellsTheItemAndItsIndex()
		{
			FormLib.ContextMenu menu = new FormLib.ContextMenu();
			menu.AddItem("Copy");
			menu.AddItem("Cut");
			menu.AddItem("Paste");
			menu.RemoveItem(0);
			object sender = null;
			menu.Click += (s, e) => sender = s;
			menu.Value.MenuItems[1].PerformClick();
			Assert.Equal("Paste", menu.SelectedText);
			Assert.Equal(1, menu.SelectedIndex);
			Assert.Equal(new object[] { menu, "Click" }, (object[])sender);
		}

		/// <summary>
		/// A sub is found with or without its module name. A second Start while one runs returns
		/// false, but an unknown name throws. The test expects ThreadCode2 to log three LED
		/// switches and end within 3000 ms under these settings.
		/// </summary>
		[Fact]
		public void ThreadRunsAProgramsSubByNameAndRefusesASecondStartWhileItRuns()
		{
			using (Program p = new Program("SMSPATTERN=100,100", "SMSPROFILETIME=0"))
			{
				Threading.Thread thread = new Threading.Thread(p.b);
				Assert.True(thread.Start("Main.ThreadCode2"));
				Assert.True(thread.Running);
				Assert.False(thread.Start("ThreadCode2"));
				Assert.True(thread.Join(3000));
				Assert.False(thread.Running);
				Assert.Equal(3, File.ReadAllLines(Path.Combine(p.Device, "led.log")).Length);
				Assert.Equal("Start - Main.Nothing not found", Assert.Throws<Exception>(() => thread.Start("Main.Nothing")).Message);
			}
		}

		/// <summary>
		/// The host's keys decide the prefix: with _main_tick a bare name goes to the main module,
		/// Timer.Tick maps to _timer_tick, and when the keys lack the leading underscore TICK still
		/// finds main_tick, so case is ignored.
		/// </summary>
		[Theory]
		[InlineData("_main_tick", "Tick")]
		[InlineData("_timer_tick", "Timer.Tick")]
		[InlineData("main_tick", "TICK")]
		public void ThreadNamesSubsWithThePrefixOfTheHostsKeys(string key, string name)
		{
			Host.b4p host = new Host.b4p();
			bool ran = false;
			host.htSubs[key] = new Dbasic.b4p.del0(() => { ran = true; return ""; });
			Threading.Thread thread = new Threading.Thread(host);
			Assert.True(thread.Start(name));
			Assert.True(thread.Join(2000));
			Assert.True(ran);
		}

		/// <summary>
		/// Runs programs from /bin, so it needs a Unix-like system. Exit is raised from another
		/// thread, hence the event to wait on. Start returns false while sleep still runs.
		/// </summary>
		[Fact]
		public void ProcessTellsTheExitCodeAndRaisesExit()
		{
			Threading.Process process = new Threading.Process();
			System.Threading.ManualResetEvent exited = new System.Threading.ManualResetEvent(false);
			process.Exit += delegate { exited.Set(); };
			Assert.True(process.Start("/bin/sh", "-c \"exit 3\""));
			Assert.True(process.WaitForExit(5000));
			Assert.True(exited.WaitOne(5000));
			Assert.Equal(3, process.ExitCode);
			Assert.False(process.Running);
			Assert.True(process.Start("/bin/sleep", "30"));
			Assert.False(process.Start("/bin/sleep", "30"));
			process.Kill();
			Assert.True(process.WaitForExit(5000));
			Assert.False(process.Running);
		}

		/// <summary>
		/// A successful WaitFor uses up the Set, so the next 50 ms wait times out; a LockFlag taken
		/// by Wait makes another thread's WaitFor fail.
		/// </summary>
		[Fact]
		public void FlagsLetOneThreadWaitForAnother()
		{
			Threading.EventFlag flag = new Threading.EventFlag(false);
			new System.Threading.Thread(() => { System.Threading.Thread.Sleep(50); flag.Set(); }).Start();
			Assert.True(flag.WaitFor(5000));
			Assert.False(flag.WaitFor(50));
			Threading.LockFlag held = new Threading.LockFlag();
			held.Wait();
			bool other = true;
			System.Threading.Thread waiter = new System.Threading.Thread(() => other = held.WaitFor(50));
			waiter.Start();
			waiter.Join();
			Assert.False(other);
			held.Reset();
		}

		/// <summary>
		/// Text arguments become the named type, or the property's type as with "64" for Capacity.
		/// Append returns the builder, so RunMethod gives back Value itself, and Insert(1, "-")
		/// turns "abc" into "a-bc". FromLibrary looks up two underscores, module and name in lower
		/// case, and takes the menu's inner Value; without a module it throws.
		/// </summary>
		[Fact]
		public void DoorCreatesRunsAndTakesObjects()
		{
			Door.Object door = new Door.Object(false);
			door.CreateNew("System.Text.StringBuilder");
			Assert.Same(door.Value, door.RunMethod("Append", "abc", "System.String"));
			door.SetProperty("Capacity", "64");
			Door.ObjectArray args = new Door.ObjectArray(2);
			args.SetValue(0, "1", "System.Int32");
			args.SetObject(1, "-");
			door.RunMethod("Insert", args.Value);
			Assert.Equal("a-bc", door.RunMethod("ToString"));
			Assert.Equal(4, door.GetProperty("Length"));
			Assert.Equal(64, door.GetProperty("Capacity"));
			FormLib.ContextMenu menu = new FormLib.ContextMenu();
			Hashtable objects = new Hashtable();
			objects["__main_menu1"] = menu;
			door.FromLibrary("Main.Menu1", "cm", objects);
			Assert.Same(menu.Value, door.Value);
			Assert.Throws<Exception>(() => door.FromLibrary("Menu1", "cm", objects));
			TextBox box = new TextBox();
			door.FromControl(box);
			door.SetProperty("Text", "typed");
			Assert.Equal("typed", box.Text);
			Assert.Null(door.GetProperty("Tag"));
			door.SetProperty("Text", null);
			Assert.Equal("", box.Text);
		}

		/// <summary>
		/// Text is converted to the property's type: "indeterminate" matches the enum member
		/// despite its case and "3.7" becomes the int 4, rounding. GetProperty returns an enum as
		/// its name, and a System.Char keeps only the first character of "xyz".
		/// </summary>
		[Fact]
		public void DoorConvertsTextToThePropertysType()
		{
			Door.Object door = new Door.Object(false);
			CheckBox box = new CheckBox();
			door.FromControl(box);
			door.SetProperty("Checked", "True");
			door.SetProperty("CheckState", "indeterminate");
			door.SetProperty("Left", "3.7");
			Assert.True(box.Checked);
			Assert.Equal("Indeterminate", door.GetProperty("CheckState"));
			Assert.Equal(4, box.Left);
			Door.ObjectArray values = new Door.ObjectArray(2);
			values.SetValue(0, "xyz", "System.Char");
			values.SetValue(1, "0.5", "System.Double");
			Assert.Equal(new object[] { 'x', 0.5 }, values.Value);
		}

		/// <summary>
		/// keydown finds KeyDown regardless of case, and OnKeyDown is protected, so reflection
		/// raises it. The sender is the wrapper and "NewEvent" in an array, and Data keeps the
		/// original KeyEventArgs.
		/// </summary>
		[Fact]
		public void DoorEventHandsAnyEventOnWithItsArguments()
		{
			Button button = new Button();
			Door.Event events = new Door.Event(button, "keydown");
			object[] sender = null;
			events.NewEvent += (s, e) => sender = (object[])s;
			KeyEventArgs key = new KeyEventArgs(Keys.A);
			typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { key });
			Assert.Equal(new object[] { events, "NewEvent" }, sender);
			Assert.Same(key, events.Data);
		}

		/// <summary>
		/// StringToBytes takes 5 characters from index 1, "Grüße", one byte each under the encoding
		/// the constructor argument selects, and BytesToString(bytes, 2, 2) reads back the two at 2
		/// and 3. Bit 0 is the lowest: SetBit(5, 1) is 101 | 010 = 7. ShiftRight keeps an int's
		/// sign, so -1 stays -1, but fills a uint with zeros.
		/// </summary>
		[Fact]
		public void BitwiseWorksOnBitsHexAndText()
		{
			Bitwise.Bitwise bit = new Bitwise.Bitwise(1252);
			Assert.Equal("00000000000000000000000000000101", bit.DecToBin(5));
			Assert.Equal(new string('1', 32), bit.DecToBin(-1));
			Assert.Equal(-1, bit.BinToDec(new string('1', 32)));
			Assert.Equal("ffffffff", bit.DecToHex(-1));
			Assert.Equal(0xF0, bit.HexToDec("F0"));
			Assert.Equal(0xF0u, bit.HexToDec2("f0"));
			Assert.Equal(7, bit.SetBit(5, 1));
			Assert.Equal(4, bit.ClearBit(5, 0));
			Assert.True(bit.GetBit(0xF0, 4));
			Assert.False(bit.GetBit(0xF0, 3));
			Assert.Equal(20, bit.ShiftLeft(5, 2));
			Assert.Equal(-1, bit.ShiftRight(-1, 4));
			Assert.Equal(0x0Fu, bit.ShiftRight(0xF0u, 4));
			Assert.Equal(0, bit.AND(5, 0xF0));
			Assert.Equal(0xF5, bit.OR(5, 0xF0));
			Assert.Equal(-6, bit.XOR(-1, 5));
			Assert.Equal(-1, bit.Complement(0));
			byte[] bytes = bit.StringToBytes("xGrüße", 1, 5);
			Assert.Equal(new byte[] { 0x47, 0x72, 0xFC, 0xDF, 0x65 }, bytes);
			Assert.Equal("üß", bit.BytesToString(bytes, 2, 2));
		}

		/// <summary>
		/// BinToDec reads at most 32 characters and treats x as a zero: "1x1" is 5, and after 31
		/// zeros and a 1 the extra 1 is ignored, giving 1. Forty 1s give uint.MaxValue.
		/// </summary>
		[Fact]
		public void BitwiseBit31AndBinaryTextOfOtherLengths()
		{
			Bitwise.Bitwise bit = new Bitwise.Bitwise();
			Assert.Equal(int.MinValue, bit.SetBit(0, 31));
			Assert.Equal(0x80000000u, bit.SetBit(0u, 31));
			Assert.Equal(0x7FFFFFFFu, bit.ClearBit(uint.MaxValue, 31));
			Assert.True(bit.GetBit(int.MinValue, 31));
			Assert.True(bit.GetBit(0x80000000u, 31));
			Assert.Equal("1" + new string('0', 31), bit.DecToBin(0x80000000u));
			Assert.Equal(5, bit.BinToDec("101"));
			Assert.Equal(5, bit.BinToDec("1x1"));
			Assert.Equal(1, bit.BinToDec(new string('0', 31) + "1" + "1"));
			Assert.Equal(uint.MaxValue, bit.BinToDec2(new string('1', 40)));
			Assert.Equal(0u, bit.BinToDec2(""));
		}
	}
}

namespace Tests.Host
{
	/// <summary>A host program as another program of this dialect has it: its subs in htSubs.</summary>
	public class b4p
	{
		/// <summary>
		/// Maps sub keys to the delegates that Threading.Thread finds and calls.
		/// </summary>
		public Hashtable htSubs = new Hashtable();
	}
}
