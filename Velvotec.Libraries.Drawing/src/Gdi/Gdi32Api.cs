/*
 * Declares the gdi32 StretchBlt import and SourceCopy, the only raster code defined, which copies
 * source pixels unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.APIs.Gdi32
{
	/// <summary>
	/// ラスタオペレーションの種類です。
	/// </summary>
	public enum RasterOperationKind : uint
	{
		SourceCopy = 0x00CC0020
	}

	/// <summary>
	/// gdi32.dllの関数です。Windows以外ではVelvotec.Libraries.Drawing.dll.configのdllmapが代わりのライブラリを指します。
	/// </summary>
	public static class Gdi32Api
	{
		/// <summary>
		/// Copies the source rectangle into the destination rectangle, scaling it to fit; returns
		/// false on failure.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern bool StretchBlt(IntPtr aDestinationDC, int aDestinationX, int aDestinationY, int aDestinationWidth, int aDestinationHeight,
			IntPtr aSourceDC, int aSourceX, int aSourceY, int aSourceWidth, int aSourceHeight, RasterOperationKind anOperation);
	}
}
