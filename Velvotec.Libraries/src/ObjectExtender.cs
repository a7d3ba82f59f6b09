namespace Velvotec.Libraries
{
	/// <summary>
	/// objectの拡張メソッドです。
	/// </summary>
	public static class ObjectExtender
	{
		/// <summary>
		/// <see langword="null"/>かどうかを返します。
		/// </summary>
		public static bool IsNull(this object anObject)
		{
			return anObject == null;
		}
	}
}
