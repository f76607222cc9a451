using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dbasic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Drives the program's window as a user does, and answers its message boxes.</summary>
	static class Ui
	{
		/// <summary>Runs act, answering every message box it shows with the given button; returns their texts.</summary>
		public static List<string> Answer(string button, Action act)
		{
			List<string> texts = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.GetType().Name != "MessageBoxForm")
						continue;
					texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
					foreach (Control c in form.Controls)
						if (c is Button && c.Text == button)
							((Button)c).PerformClick();
					break;
				}
			};
			timer.Start();
			try
			{
				act();
			}
			finally
			{
				timer.Dispose();
			}
			return texts;
		}

		public static void Click(Control control)
		{
			Raise(control, "OnClick");
		}

		public static void Raise(Control control, string on)
		{
			control.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>Types text into a box and leaves it.</summary>
		public static List<string> Type(TextBox box, string text)
		{
			box.Text = text;
			return Answer("OK", () => Raise(box, "OnLostFocus"));
		}

		/// <summary>Lets the window's timers run until done holds or the time is up.</summary>
		public static bool Pump(Func<bool> done, int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return done();
		}
	}

	/// <summary>The program started as Main starts it, on its own settings file and device folder.</summary>
	sealed class Program : IDisposable
	{
		public readonly b4p b;
		public readonly string Dir;

		/// <summary>lines replace the settings file's lines of the same key.</summary>
		public Program(params string[] lines)
		{
			Dir = Path.Combine(Path.GetTempPath(), "dbasic-" + Guid.NewGuid().ToString("N"));
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			Copy(Path.Combine(bin, "device"), Path.Combine(Dir, "device"));
			List<string> ini = new List<string>(File.ReadAllLines(Path.Combine(bin, "VibroCFG.INI")));
			foreach (string line in lines)
				ini[ini.FindIndex(l => l.StartsWith(line.Split('=')[0] + "="))] = line;
			File.WriteAllLines(Ini, ini);
			Environment.SetEnvironmentVariable("DEVICE_DIR", Device);
			b = new b4p();
			b.b4pdir = Dir;
			b.Start();
		}

		public string Ini { get { return Path.Combine(Dir, "VibroCFG.INI"); } }
		public string Device { get { return Path.Combine(Dir, "device"); } }
		public string[] Slots { get { return (string[])b.var__main_inifile; } }

		static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string f in Directory.GetFiles(from))
				File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
			foreach (string d in Directory.GetDirectories(from))
				Copy(d, Path.Combine(to, Path.GetFileName(d)));
		}

		public void Dispose()
		{
			Close(b);
		}

		/// <summary>Stops a program's watchers and closes its window, so that it sees no later test's device folder.</summary>
		public static void Close(b4p b)
		{
			foreach (FieldInfo f in typeof(b4p).GetFields())
			{
				object o = f.GetValue(b);
				FieldInfo timer = o == null ? null : o.GetType().GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance);
				if (timer != null)
					((Timer)timer.GetValue(o)).Dispose();
			}
			if (b.__main_startfenstertimer != null)
				b.__main_startfenstertimer.Dispose();
			if (b.__main_frmhaupt != null)
				b.__main_frmhaupt.Dispose();
		}
	}
}
