/*
 * Comparison helpers that read as words, each a single operator applied to the receiver and the
 * argument.
 */
namespace Velvotec.Libraries
{
	/// <summary>
	/// intの拡張メソッドです。
	/// </summary>
	public static class Int32Extender
	{
		public static bool IsNot(this int aNumber, int anOther) { return aNumber != anOther; }

		public static bool IsZero(this int aNumber) { return aNumber == 0; }

		public static bool IsNegative(this int aNumber) { return aNumber < 0; }

		public static bool IsGreaterThan(this int aNumber, int anOther) { return aNumber > anOther; }

		public static bool IsGreaterThanOrEqualTo(this int aNumber, int anOther) { return aNumber >= anOther; }

		public static bool IsLessThanOrEqualTo(this int aNumber, int anOther) { return aNumber <= anOther; }
	}
}
