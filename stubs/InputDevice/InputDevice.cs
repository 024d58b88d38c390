// Stand-in for InputDevice, the Win32 raw input (WM_INPUT) reader of keyboard devices that obrivex
// uses for barcode readers. Mono has no raw input: the stand-in sees the keyboard as one device
// (index 0). While enabled, the key-down messages of the program's windows (an application message
// filter, like a raw input sink), the messages given to ProcessMessage and the keys given to
// KeyPressed / SendKey raise NumKeyPressed with the key's name.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public class InputDevice
{
	private const int WM_KEYDOWN = 0x0100;
	private const int WM_SYSKEYDOWN = 0x0104;

	/// <summary>
	/// The keyboard a key came from.
	/// </summary>
	public class DeviceInfo
	{
		public string deviceName;
		public string deviceType;
		public IntPtr deviceHandle;
		public string Name;
		public string source;
		public ushort key;
		public string vKey;
		public int deviceIndex;
	}

	public class KeyControlEventArgs : EventArgs
	{
		private readonly DeviceInfo m_deviceInfo;

		public KeyControlEventArgs(DeviceInfo dInfo)
		{
			m_deviceInfo = dInfo;
		}

		public DeviceInfo Keyboard
		{
			get { return m_deviceInfo; }
		}
	}

	public delegate void DeviceEventHandler(object sender, KeyControlEventArgs e);

	public event DeviceEventHandler NumKeyPressed;

	private static readonly List<InputDevice> s_enabled = new List<InputDevice>();
	private static KeyFilter s_filter;

	private readonly IntPtr m_hwnd;
	private bool m_enabled;

	public InputDevice(IntPtr hwnd)
	{
		m_hwnd = hwnd;
	}

	/// <summary>
	/// Number of keyboards: the stand-in knows the one system keyboard.
	/// </summary>
	public int EnumerateDevices()
	{
		return 1;
	}

	/// <summary>
	/// While true, the device receives the program's key-down messages and SendKey.
	/// </summary>
	public bool Enabled
	{
		get { return m_enabled; }
		set
		{
			lock (s_enabled)
			{
				m_enabled = value;
				if (value && !s_enabled.Contains(this))
					s_enabled.Add(this);
				if (!value)
					s_enabled.Remove(this);
				if (s_filter == null && value)
				{
					s_filter = new KeyFilter();
					Application.AddMessageFilter(s_filter);
				}
			}
		}
	}

	/// <summary>
	/// A key-down message of the owner window raises NumKeyPressed; other messages are ignored.
	/// </summary>
	public void ProcessMessage(Message message)
	{
		if (message.Msg == WM_KEYDOWN || message.Msg == WM_SYSKEYDOWN)
			KeyPressed((Keys)((int)(long)message.WParam) & Keys.KeyCode);
	}

	/// <summary>
	/// One key of the keyboard.
	/// </summary>
	public void KeyPressed(Keys key)
	{
		DeviceInfo info = new DeviceInfo();
		info.deviceName = "Keyboard";
		info.deviceType = "KEYBOARD";
		info.deviceHandle = IntPtr.Zero;
		info.Name = "Keyboard";
		info.source = "Keyboard";
		info.key = (ushort)key;
		info.vKey = key.ToString();
		info.deviceIndex = 0;

		DeviceEventHandler handler = NumKeyPressed;
		if (handler != null)
			handler(this, new KeyControlEventArgs(info));
	}

	/// <summary>
	/// A key typed on the keyboard, to every enabled device.
	/// </summary>
	public static void SendKey(Keys key)
	{
		InputDevice[] devices;
		lock (s_enabled)
			devices = s_enabled.ToArray();
		foreach (InputDevice device in devices)
			device.KeyPressed(key);
	}

	/// <summary>
	/// Passes on the key-down messages of all windows of the program; the message itself goes on.
	/// </summary>
	private class KeyFilter : IMessageFilter
	{
		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
				return false;
			InputDevice[] devices;
			lock (s_enabled)
				devices = s_enabled.ToArray();
			foreach (InputDevice device in devices)
			{
				// the owner window passes its own messages to ProcessMessage
				if (device.m_hwnd != m.HWnd)
					device.ProcessMessage(m);
			}
			return false;
		}
	}
}
