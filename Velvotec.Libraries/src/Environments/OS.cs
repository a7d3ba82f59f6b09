/*
 * Treats the OS as 9x only when the platform is Win32Windows and as NT otherwise;
 * IsLessThanOrEqualTo compares by enum order, so Windows_NT matches both kinds.
 */
using System;

namespace Velvotec.Libraries.Environments
{
	/// <summary>
	/// Windowsの系統です。古いものほど小さい値です。
	/// </summary>
	public enum WindowsKind
	{
		Windows_9X,
		Windows_NT
	}

	/// <summary>
	/// 実行中のOSの情報です。
	/// </summary>
	public static class OS
	{
		public static WindowsKind Kind
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32Windows ? WindowsKind.Windows_9X : WindowsKind.Windows_NT; }
		}

		public static bool IsLessThanOrEqualTo(WindowsKind aKind) { return Kind <= aKind; }
	}
}
