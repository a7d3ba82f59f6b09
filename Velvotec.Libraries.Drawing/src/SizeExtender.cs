/*
 * Extension tests on Size that report whether either side is at or below a bound, used to detect
 * empty or negative sizes before drawing.
 */
using System;
using System.Drawing;

namespace Velvotec.Libraries.Drawing
{
    public static class SizeExtender
    {
        /// <exception cref="ArgumentNullException">
        /// 引数<paramref name="aSize"/>が<see langword="null" />の場合。</exception>
        public static bool WidthOrHeightIsLessThanOrEqualTo(this Size aSize, int aNumber)
        {
            if (aSize.IsNull())
                throw new ArgumentNullException("aSize");

            // True when either side is at or below aNumber: against 0, Size(10, 0) gives true and
            // Size(10, 1) gives false.
            return aSize.Width.IsLessThanOrEqualTo(aNumber) ||
                aSize.Height.IsLessThanOrEqualTo(aNumber);
        }

        /// <exception cref="ArgumentNullException">
        /// 引数<paramref name="aSize"/>が<see langword="null" />の場合。</exception>
        public static bool WidthOrHeightIsLessThanOrEqualToZero(this Size aSize)
        {
            if (aSize.IsNull())
                throw new ArgumentNullException("aSize");

            return aSize.WidthOrHeightIsLessThanOrEqualTo(0);
        }

        /// <exception cref="ArgumentNullException">
        /// 引数<paramref name="aSize"/>が<see langword="null" />の場合。</exception>
        public static bool WidthOrHeightIsNegative(this Size aSize)
        {
            if (aSize.IsNull())
                throw new ArgumentNullException("aSize");

            // For integers, at or below -1 means negative, so Size(5, -3) gives true and Size(0,
            // 5) gives false.
            return aSize.WidthOrHeightIsLessThanOrEqualTo(-1);
        }


    }
}
