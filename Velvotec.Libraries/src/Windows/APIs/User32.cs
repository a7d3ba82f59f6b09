using System;
using System.Runtime.InteropServices;

namespace Windows.APIs.User32
{
	/// <summary>
	/// LASTINPUTINFOです。
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LastInputInfo
	{
		public uint Size;
		public uint Time;
	}

	/// <summary>
	/// user32.dllの関数です。
	/// </summary>
	public static class User32Api
	{
		public static readonly IntPtr HWND_BROADCAST = new IntPtr(0xFFFF);
		public const uint WM_SYSCOMMAND = 0x0112;
		public static readonly IntPtr SC_MONITORPOWER = new IntPtr(0xF170);
		/// <summary>
		/// SC_MONITORPOWERでモニタの電源を切る値です。
		/// </summary>
		public static readonly IntPtr MONITOR_OFF = new IntPtr(2);

		[DllImport("user32.dll")]
		public static extern bool GetLastInputInfo(ref LastInputInfo anInfo);

		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(IntPtr aWindowHandle, uint aMessage, IntPtr aWParam, IntPtr anLParam);
	}
}
