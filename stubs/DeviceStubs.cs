// Stand-in for the phone's own .NET parts (not the device itself): the soft keyboard (InputPanel),
// the system state notifications, the SMS interceptor and the Today screen. They keep their state
// as plain files in the device folder ($DEVICE_DIR, else "device" beside this assembly) and look at
// it with a Windows Forms timer, so their events come on the window's thread.
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		public bool Enabled;
	}
}

namespace Device
{
	public static class DeviceFolder
	{
		public static string Path
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("DEVICE_DIR");
				if (String.IsNullOrEmpty(dir))
					dir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(DeviceFolder).Assembly.Location), "device");
				return dir;
			}
		}

		public static string Sub(string name)
		{
			return System.IO.Path.Combine(Path, name);
		}

		public static Timer Watch(EventHandler tick)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += tick;
			timer.Enabled = true;
			return timer;
		}
	}

	/// <summary>Watches one state, the text of state/&lt;name&gt;; "0" when the file is absent.</summary>
	public class SystemState
	{
		private string name;
		private string last;
		private Timer timer;

		public event EventHandler StateChanged;

		public SystemState(string name)
		{
			this.name = name;
			this.last = CurrentState;
			this.timer = DeviceFolder.Watch(Poll);
		}

		private static string Read(string name)
		{
			string file = DeviceFolder.Sub(System.IO.Path.Combine("state", name));
			return File.Exists(file) ? File.ReadAllText(file).Trim() : "0";
		}

		public string CurrentState
		{
			get { return Read(name); }
		}

		public string GetState(string name)
		{
			return Read(name) != "0" ? "True" : "False";
		}

		private void Poll(object sender, EventArgs e)
		{
			string now = CurrentState;
			if (now == last)
				return;
			last = now;
			if (StateChanged != null)
				StateChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>Each file put into sms/ is one received message: MessageReceived once, then the file is deleted.</summary>
	public class SmsInterceptor
	{
		private Timer timer;

		public event EventHandler MessageReceived;

		public SmsInterceptor()
		{
			this.timer = DeviceFolder.Watch(Poll);
		}

		private void Poll(object sender, EventArgs e)
		{
			string dir = DeviceFolder.Sub("sms");
			if (!Directory.Exists(dir))
				return;
			string[] files = Directory.GetFiles(dir);
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string file in files)
			{
				File.Delete(file);
				if (MessageReceived != null)
					MessageReceived(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>The Today screen: showing it minimizes the program's open forms.</summary>
	public class TodayScreen
	{
		public void ShowTodayScreen()
		{
			foreach (Form form in Application.OpenForms)
				form.WindowState = FormWindowState.Minimized;
		}
	}
}
