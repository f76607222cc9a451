// Calls each library once, as a program would, and prints what comes back.
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Main calls each library in turn on the one thread and ends with Environment.Exit, so nothing
/// after a call waits for its timers or threads.
/// </summary>
static class Example
{
	/// <summary>
	/// Windows Forms expects its controls to be created and used on a single-threaded apartment
	/// thread.
	/// </summary>
	[STAThread]
	static void Main()
	{
		// FormLib.ContextMenu: three items, one removed, one clicked.
		FormLib.ContextMenu menu = new FormLib.ContextMenu();
		menu.AddItem("Copy");
		menu.AddItem("Cut");
		menu.AddItem("Paste");
		// The removal comes before the handler is attached and before the click, so the Count
		// printed by the handler is taken after it.
		menu.RemoveItem(1);
		menu.Click += delegate { Console.WriteLine("ContextMenu Click: " + menu.SelectedText + " at " + menu.SelectedIndex + " of " + menu.Count); };
		// PerformClick raises the item's Click as a user's click would; Value is the menu whose
		// MenuItems are indexed here.
		menu.Value.MenuItems[1].PerformClick();

		// Threading.Thread: a sub of the program run by name, on a short pattern.
		Dbasic.b4p program = new Dbasic.b4p();
		// Start runs the program's App_Start, which sets var__main_inifile to a 17-slot array;
		// before that the field is null and the cast below would fail.
		program.Start();
		((string[])program.var__main_inifile)[10] = "0";
		program.var__main_smspattern = new string[] { "100", "100" };
		// The count is kept as text and matches the pattern's length, as the settings reader would
		// set it from GetLength(0).
		program.var__main_ismsanzarray = "2";
		Threading.Thread thread = new Threading.Thread(program);
		thread.ThreadEvent += delegate { Console.WriteLine("Thread ThreadEvent"); };
		// The concatenation runs left to right, so Running is read only after Start has returned.
		Console.WriteLine("Thread Start Main.ThreadCode2: " + thread.Start("Main.ThreadCode2") + ", Running " + thread.Running);
		Console.WriteLine("Thread second Start while running: " + thread.Start("Main.ThreadCode2"));
		// Join waits at most 5000 ms.
		Console.WriteLine("Thread Join: " + thread.Join(5000) + ", Running " + thread.Running);
		thread.FireThreadEvent();
		// Any exception from starting a sub that no name matches is caught, and only its message
		// is printed.
		try { thread.Start("Main.NoSuchSub"); }
		catch (Exception e) { Console.WriteLine("Thread Start of a missing sub: " + e.Message); }

		// Threading.Process: another program, its exit code and Exit event; then one killed.
		Threading.Process process = new Threading.Process();
		process.Exit += delegate { Console.WriteLine("Process Exit event, exit code " + process.ExitCode); };
		// The shell is given "exit 3" as its command, so its exit status is 3.
		process.Start("/bin/sh", "-c \"exit 3\"");
		Console.WriteLine("Process WaitForExit: " + process.WaitForExit(5000));
		System.Threading.Thread.Sleep(200);
		Console.WriteLine("Process ExitCode: " + process.ExitCode + ", Running " + process.Running);
		Threading.Process sleeper = new Threading.Process();
		// Without Kill this process would run for 30 seconds.
		sleeper.Start("/bin/sleep", "30");
		sleeper.Kill();
		Console.WriteLine("Process killed, Running " + sleeper.Running + ", exited " + sleeper.WaitForExit(5000));

		// Threading.EventFlag and LockFlag: one thread signals, another waits.
		Threading.EventFlag flag = new Threading.EventFlag(false);
		// The flag is set about 100 ms later from another thread, well within the 5000 ms that
		// WaitFor allows.
		new System.Threading.Thread(delegate () { System.Threading.Thread.Sleep(100); flag.Set(); }).Start();
		// The second wait gets only 100 ms, so its result shows whether the flag stayed set after
		// the first wait returned.
		Console.WriteLine("EventFlag WaitFor set by another thread: " + flag.WaitFor(5000) + ", again: " + flag.WaitFor(100));
		Threading.LockFlag lockFlag = new Threading.LockFlag();
		// The main thread takes the flag before the other thread tries to wait on it.
		lockFlag.Wait();
		bool other = true;
		// The captured local starts at true, so a false printed can only come from this WaitFor.
		System.Threading.Thread waiter = new System.Threading.Thread(delegate () { other = lockFlag.WaitFor(100); });
		waiter.Start();
		// Joining before Reset keeps the flag held for the whole of the other thread's wait.
		waiter.Join();
		lockFlag.Reset();
		Console.WriteLine("LockFlag held, another thread's WaitFor: " + other);

		// Door.Object, ObjectArray and Event.
		Door.Object door = new Door.Object(false);
		door.CreateNew("System.Text.StringBuilder");
		door.RunMethod("Append", "abc", "System.String");
		door.SetProperty("Capacity", "64");
		// Each value is given with a type name, so the call below can be matched as Insert(Int32,
		// String).
		Door.ObjectArray args = new Door.ObjectArray(2);
		args.SetValue(0, "1", "System.Int32");
		args.SetValue(1, "-", "System.String");
		door.RunMethod("Insert", args.Value);
		Console.WriteLine("Door StringBuilder: " + door.RunMethod("ToString") + ", Length " + door.GetProperty("Length") + ", Capacity " + door.GetProperty("Capacity"));
		Hashtable objects = new Hashtable();
		// The key uses the program's lower-case __main_ form of the name that FromLibrary is
		// given.
		objects["__main_menu1"] = menu;
		door.FromLibrary("Main.Menu1", "cm", objects);
		Console.WriteLine("Door FromLibrary: " + door.Value.GetType().FullName + " with " + door.GetProperty("MenuItems").GetType().Name);
		Button button = new Button();
		program.__main_panstart.Controls.Add(button);
		door.FromControl(button);
		door.SetProperty("Text", "Press");
		// The event is hooked before PerformClick, so that click reaches NewEvent, and the handler
		// reads the Text set just above.
		Door.Event click = new Door.Event(button, "Click");
		click.NewEvent += delegate { Console.WriteLine("Door Event NewEvent from " + door.GetProperty("Text") + ", Data " + click.Data.GetType().Name); };
		door.RunMethod("PerformClick");

		// Bitwise.
		Bitwise.Bitwise bit = new Bitwise.Bitwise(1252);
		// 5 is binary 101, and 0xF0 is 240, binary 11110000.
		Console.WriteLine("Bitwise DecToBin(5) " + bit.DecToBin(5) + ", BinToDec(101) " + bit.BinToDec("101") + ", DecToHex(-1) " + bit.DecToHex(-1) + ", HexToDec(F0) " + bit.HexToDec("F0"));
		Console.WriteLine("Bitwise SetBit(5,1) " + bit.SetBit(5, 1) + ", ClearBit(5,0) " + bit.ClearBit(5, 0) + ", GetBit(0xF0,4) " + bit.GetBit(0xF0, 4) + ", ShiftLeft(5,2) " + bit.ShiftLeft(5, 2) + ", ShiftRight(-1,4) " + bit.ShiftRight(-1, 4) + ", AND(5,0xF0) " + bit.AND(5, 0xF0) + ", OR " + bit.OR(5, 0xF0) + ", XOR(-1,5) " + bit.XOR(-1, 5) + ", Complement(0) " + bit.Complement(0));
		// The five characters are read from index 0 and encoded with the code page given to the
		// constructor.
		byte[] bytes = bit.StringToBytes("Grüße", 0, 5);
		// BitConverter.ToString prints each byte as two hex digits, joined by hyphens.
		Console.WriteLine("Bitwise 1252 bytes " + BitConverter.ToString(bytes) + " back to " + bit.BytesToString(bytes, 0, bytes.Length));

		// The device libraries, on the stand-in.
		LEDs.LEDs leds = new LEDs.LEDs();
		leds.ActivateLed(0);
		leds.DeActivateLed(0);
		Console.WriteLine("LEDs count " + leds.GetLedsCount() + ", LED 0 on and off again");
		Registry.Registry reg = new Registry.Registry();
		reg.RootKey(Registry.Registry.rtCurrentUser);
		// The key is created under the root key chosen above; the calls that follow name it by its
		// full path, with a leading backslash.
		reg.CreateSubKey("", "Software\\Example");
		reg.SetStringValue("\\Software\\Example", "Name", "example");
		reg.SetDWordValue("\\Software\\Example", "Count", 42);
		Console.WriteLine("Registry " + reg.GetString("\\Software\\Example", "Name") + ", " + reg.GetInt("\\Software\\Example", "Count") + " (" + reg.GetValueKind("\\Software\\Example", "Count") + "), values " + string.Join(",", reg.GetValueNames("\\Software\\Example")));
		// Deleting the key at the end removes everything created under it above.
		reg.DeleteSubKey("\\Software", "Example");
		clsNotification sound = new clsNotification();
		// SaveSound comes before the ringer change, so that RestoreSound has a setting saved to
		// return to.
		sound.SaveSound();
		sound.SetRingerVibrate();
		sound.RestoreSound();
		Console.WriteLine("clsNotification ringer set to vibrate and the saved sound restored");
		HardWareMe keys = new HardWareMe();
		Console.WriteLine("HardWareMe volume-down key: " + keys.GetAsyncKeyStateMe(keys.VKTVOLUMEDOWN));
		// Environment.Exit ends the process even while timers, threads or the started processes
		// are still alive.
		Environment.Exit(0);
	}
}
