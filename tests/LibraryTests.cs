using System;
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
			reg.DeleteSubKey("\\Software", "Test");
			Assert.Empty(reg.GetSubKeyNames("\\Software"));
		}

		[Fact]
		public void RegistryThrowsOnAMissingKeyAndValueKind()
		{
			Registry.Registry reg = new Registry.Registry();
			reg.RootKey(Registry.Registry.rtCurrentUser);
			Assert.Throws<ExternalException>(() => reg.GetString("\\No\\Such", "Name"));
			Assert.Throws<System.ComponentModel.Win32Exception>(() => reg.GetValueKind("", "Missing"));
		}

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
	}
}
