/*
 * The processor name is read from the registry on every access. The frequencies are cached and
 * refreshed only by UpdateInformations, and they stay 0 until the first successful call.
 */
using System;
using Microsoft.Win32;
using Windows.APIs.PowrProf;

namespace Velvotec.Libraries.Environments
{
	/// <summary>
	/// CPUの名前と周波数(MHz)です。周波数はUpdateInformationsで最新になります。
	/// </summary>
	public static class CPU
	{
		private const string PROCESSOR_KEY = @"HARDWARE\DESCRIPTION\System\CentralProcessor\0";

		/// <summary>
		/// レジストリのProcessorNameStringです。ない場合は空文字列です。
		/// </summary>
		public static string Name
		{
			get
			{
				using (var key = Registry.LocalMachine.OpenSubKey(PROCESSOR_KEY))
				{
					var name = key == null ? null : key.GetValue("ProcessorNameString") as string;
					// Trims the padding around the registry string.
					return name == null ? string.Empty : name.Trim();
				}
			}
		}

		public static int Frequency { get; private set; }

		public static int MaxFrequency { get; private set; }

		/// <summary>
		/// 先頭のプロセッサの現在と最大の周波数を読み直します。
		/// </summary>
		public static void UpdateInformations()
		{
			// One entry per logical processor, because the call fills the array for every
			// processor.
			var informations = new ProcessorPowerInformation[Environment.ProcessorCount];
			var size = (uint)(informations.Length * System.Runtime.InteropServices.Marshal.SizeOf(typeof(ProcessorPowerInformation)));
			// A nonzero status leaves the previous values unchanged.
			if (PowrProfApi.CallNtPowerInformation(PowerInformationLevel.ProcessorInformation, IntPtr.Zero, 0, informations, size) != 0) return;
			Frequency = (int)informations[0].CurrentMhz;
			MaxFrequency = (int)informations[0].MaxMhz;
		}
	}
}
