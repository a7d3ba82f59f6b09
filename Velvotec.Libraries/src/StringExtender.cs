/*
 * Extension methods for string tests, display text and splitting into Velvotec List instances.
 */
using System;
using Velvotec.Libraries.Collections;

namespace Velvotec.Libraries
{
	/// <summary>
	/// stringの拡張メソッドです。
	/// </summary>
	public static class StringExtender
	{
		/// <summary>
		/// "\r\n" comes before "\r" and "\n" so that a CRLF splits once: "a\r\nb" gives ["a","b"],
		/// not ["a","","b"].
		/// </summary>
		private static readonly string[] LineSeparators = { "\r\n", "\n", "\r" };

		public static bool IsNullOrEmpty(this string aText) { return string.IsNullOrEmpty(aText); }

		/// <summary>
		/// 空文字列(長さ0)かどうかを返します。
		/// </summary>
		public static bool IsEmpty(this string aText) { return aText.Length == 0; }

		/// <summary>
		/// 1文字以上あるかどうかを返します。
		/// </summary>
		public static bool HasCharacter(this string aText) { return !string.IsNullOrEmpty(aText); }

		/// <summary>
		/// 前後の空白を除いて1文字以上あるかどうかを返します。
		/// </summary>
		public static bool HasCharacterByTrimmed(this string aText) { return aText != null && aText.Trim().Length > 0; }

		/// <summary>
		/// Ordinal comparison that accepts null on either side: two nulls are equal.
		/// </summary>
		public static bool Is(this string aText, string anOther) { return string.Equals(aText, anOther); }

		/// <summary>
		/// 改行を含まないかどうかを返します。
		/// </summary>
		public static bool IsSingleLine(this string aText) { return aText.IndexOfAny(new[] { '\r', '\n' }) < 0; }

		/// <summary>
		/// メッセージ用の表記を返します。<see langword="null"/>は「null」、空文字列は「空文字列」です。
		/// </summary>
		public static string String(this string aText)
		{
			// Example: null gives "null", "" gives "空文字列", and "x" gives "x".
			if (aText == null) return "null";
			if (aText.Length == 0) return "空文字列";
			return aText;
		}

		/// <summary>
		/// 行に分割します。
		/// </summary>
		public static List<string> Lines(this string aText) { return aText.Split(LineSeparators); }

		public static List<string> Split(this string aText, string aSeparator) { return aText.Split(new[] { aSeparator }); }

		/// <summary>
		/// 区切り文字列で分割します。空の要素も残します。
		/// </summary>
		public static List<string> Split(this string aText, string[] someSeparators)
		{
			// StringSplitOptions.None keeps empty parts: "a,,b" split on "," gives three items,
			// the middle one "".
			return new List<string>(aText.Split(someSeparators, StringSplitOptions.None));
		}
	}
}
