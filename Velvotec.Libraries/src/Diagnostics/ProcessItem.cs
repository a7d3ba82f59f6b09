/*
 * Describes a program to launch: its path, arguments, window style, priority and an enabled flag.
 * Parallel arrays map Japanese display names to enum values by position.
 */
using System;
using System.Diagnostics;

namespace Velvotec.Libraries.Diagnostics
{
	/// <summary>
	/// 起動するプログラムの情報です。
	/// </summary>
	[Serializable]
	public class ProcessItem
	{
		/// <summary>
		/// Each names array must stay the same length and order as its values array: position i
		/// pairs name i with value i.
		/// </summary>
		private static readonly string[] WindowStyleNames = { "通常", "非表示", "最小化", "最大化" };
		private static readonly ProcessWindowStyle[] WindowStyles = { ProcessWindowStyle.Normal, ProcessWindowStyle.Hidden, ProcessWindowStyle.Minimized, ProcessWindowStyle.Maximized };
		private static readonly string[] PriorityNames = { "通常", "アイドル", "通常以下", "通常以上", "高", "リアルタイム" };
		private static readonly ProcessPriorityClass[] Priorities = { ProcessPriorityClass.Normal, ProcessPriorityClass.Idle, ProcessPriorityClass.BelowNormal, ProcessPriorityClass.AboveNormal, ProcessPriorityClass.High, ProcessPriorityClass.RealTime };

		public ProcessItem(string aFilePath, string anArgument, ProcessWindowStyle aWindowStyle, ProcessPriorityClass aPriority)
		{
			FilePath = aFilePath;
			Argument = anArgument;
			WindowStyle = aWindowStyle;
			Priority = aPriority;
			// New items start enabled.
			IsEnable = true;
		}

		public string FilePath { get; set; }
		public string Argument { get; set; }
		public ProcessWindowStyle WindowStyle { get; set; }
		public ProcessPriorityClass Priority { get; set; }
		public bool IsEnable { get; set; }

		/// <summary>
		/// Every ProcessWindowStyle and ProcessPriorityClass value appears in these arrays, so a
		/// defined value always finds its name.
		/// </summary>
		public string WindowStyleName { get { return WindowStyleNames[Array.IndexOf(WindowStyles, WindowStyle)]; } }
		public string PriorityName { get { return PriorityNames[Array.IndexOf(Priorities, Priority)]; } }

		/// <summary>
		/// 名前からウィンドウスタイルを返します。知らない名前は通常です。
		/// </summary>
		public static ProcessWindowStyle CreateWindowStyle(string aName)
		{
			// An unknown name gives IndexOf −1, which Max turns into 0 (Normal); for example,
			// "最小化" gives index 2, Minimized.
			return WindowStyles[Math.Max(0, Array.IndexOf(WindowStyleNames, aName))];
		}

		/// <summary>
		/// 名前から優先度を返します。知らない名前は通常です。
		/// </summary>
		public static ProcessPriorityClass CreatePriorityClass(string aName)
		{
			return Priorities[Math.Max(0, Array.IndexOf(PriorityNames, aName))];
		}
	}
}
