/*
 * Converts between a short text notation for colors and System.Drawing colors, builds
 * two-dimensional color maps from text, string grids and bitmaps, and offers per-color operations
 * such as channel comparison, grayscale and inversion. Text maps are split into lines and tokens.
 * Each token goes through GetColorFromOmmitedName: "r", "g" and "b" are shorthands, "." and "0"
 * mean Color.Empty, and anything else goes to Color.FromName. GetOmmitedColorName maps colors back
 * to those short names. The methods share no state.
 */
using System;
using System.Drawing;
using System.Linq;
using Velvotec.Libraries.Collections;

namespace Velvotec.Libraries.Drawing
{
    public static class ColorUtility
    {
        /// <exception cref="ArgumentException">
        /// 与えられた色線の地図が空文字列か<see langword="null"/>の場合。</exception>
        public static Color[] CreateColorLineMapFromText(string aColorLineMap)
        {
            if (aColorLineMap.IsNullOrEmpty())
                throw new ArgumentException(aColorLineMap.String() + "です。", "aColorLineMap");

            // 空白で分割して、配列化する
            List<string> tokens = aColorLineMap.Split(" ");

            // 横方向セル数を取得する
            var colors = new Color[tokens.Count];

            // Every token gets a slot, so a token that HasCharacterByTrimmed rejects keeps the
            // default Color value, which equals Color.Empty, and the array length always matches
            // the token count.
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].HasCharacterByTrimmed())
                    colors[i] = ColorUtility.CreateColor(tokens[i]);
            }

            return colors;
        }

        public static Color CreateColor(string aColorName)
        {
            if (aColorName.IsNullOrEmpty())
                throw new ArgumentException(aColorName.String() + "です。", "aColorName");

            Color color = Color.Empty;

            // The shorthands are compared after Trim and ToLower, so " R " gives Color.Red, and
            // ".", "-" and "0" give Color.Empty; only the fallback passes the untrimmed name to
            // Color.FromName.
            if (aColorName.Trim().ToLower() == "r") { color = Color.Red; }
            else if (aColorName.Trim().ToLower() == "b") { color = Color.Blue; }
            else if (aColorName.Trim().ToLower() == "g") { color = Color.Green; }
            else if (aColorName.Trim().ToLower() == "." || aColorName.Trim().ToLower() == "-" || aColorName.Trim().ToLower() == "0") { color = Color.Empty; }
            else
                color = Color.FromName(aColorName);

            return color;
        }

        /// <exception cref="ArgumentOutOfRangeException">
        /// 引数<paramref name="aColorNameMap" />が3次元以上の場合。
        /// </exception>
        public static Color[,] CreateColorMap(string[,] aColorNameMap)
        {
            if (aColorNameMap.Rank.IsGreaterThan(2))
                throw new ArgumentOutOfRangeException("aColorNameMap", "次元が" + aColorNameMap.Rank + "で3次元以上です。");

            var colorMap = new Color[aColorNameMap.GetLength(0), aColorNameMap.GetLength(1)];

            for (var j = 0; j < aColorNameMap.GetLength(1); j++)
            {
                for (var i = 0; i < aColorNameMap.GetLength(0); i++)
                {
                    // The result keeps the input's shape, and a null or empty cell makes
                    // GetColorFromOmmitedName throw ArgumentException partway through the fill.
                    colorMap[i, j] = ColorUtility.GetColorFromOmmitedName(aColorNameMap[i, j]);
                }
            }

            return colorMap;
        }

        /// <exception cref="ArgumentNullException">
        /// <paramref name="aBitmap"/>が<see langword="null"/>の場合。</exception>
        public static Color[,] CreateColorMap(Bitmap aBitmap)
        {
            if (aBitmap.IsNull())
                throw new ArgumentNullException("aBitmap");

            // The map is indexed [y, x], height first: a bitmap 3 wide and 2 high gives Color[2,
            // 3], and pixel (x 2, y 1) lands in colorMap[1, 2].
            var colorMap = new Color[aBitmap.Height, aBitmap.Width];
            for (int x = 0; x < aBitmap.Width; x++)
            {
                for (int y = 0; y < aBitmap.Height; y++)
                {
                    colorMap[y, x] = aBitmap.GetPixel(x, y);
                }
            }

            return colorMap;
        }

        /// <exception cref="ArgumentException">
        /// 与えられた地図が空文字列か<see langword="null"/>の場合。</exception>
        /// <exception cref="ArgumentException">
        /// 行毎の地域データの数が均一でない場合。</exception>
        /// <exception cref="ArgumentException">
        /// 値が無い文字列がある場合。</exception>
        public static Color[,] CreateColorMapFromText(string aColorNameMap)
        {
            if (aColorNameMap.IsNullOrEmpty())
                throw new ArgumentException(aColorNameMap.String() + "です。", "aColorNameMap");

            // 行単位で分割する
            List<string> lines = aColorNameMap.Lines();
            
            // 同様に分割したものを、行単位で配列化する
            var tokenedLines = new List<List<string>>();

            foreach (var aLine in lines)
            {
                var tokenedLine = new List<string>();
                // The handler is attached before Apply fills the list, so tokens that are blank
                // after Trim, such as one left between a tab and a space, are cancelled instead of
                // becoming cells.
                tokenedLine.ItemValidating += new EventHandler<ValidationEventArgs<string>>((sender, e) =>
                    {
                        // 空文字列（空白、改行、タブ、拡大しないスペースは空文字列として扱う）は追加しない
                        if (e.InputingItem.Trim().Length == 0)
                            e.Cancel = true;
                    });
                tokenedLine.Apply(aLine.Split(new string[] { "\t", " " }));

                tokenedLines.Add(tokenedLine);
            }

            // 横方向セル数を取得する
            var colorMap = new Color[tokenedLines.Count, tokenedLines[0].Count];

            // 行ごとにチェックして配置する
            tokenedLines.Enumerate((List<string> anItem, ref int anIndex) =>
            {
                // Each row is compared with the one before it, so through the chain every row must
                // match the first, whose count sized colorMap; "r g\nb" has counts 2 then 1 and
                // throws.
                if (anIndex == 0)
                    return;

                if (tokenedLines[anIndex - 1].Count != anItem.Count)
                    throw new ArgumentException("");
            });

                for (var i = 0; i < tokenedLines.Count; i++)
                {
                    for (var j = 0; j < tokenedLines[0].Count; j++)
                    {
                        colorMap[i, j] = ColorUtility.GetColorFromOmmitedName(tokenedLines[i][j]);
                    }
                }

                return colorMap;
        }

        /// <summary>
        /// 得られた比較結果を返します。
        /// </summary>
        /// <param name="aColor">比較元。</param>
        /// <param name="anExpectedColor">比較対象。ex:期待値。</param>
        public static bool IsEqual(Color aColor, Color anExpectedColor)
        {
            // Only the four ARGB channels are compared, unlike Color's own equality, which also
            // compares name and known-color state, so Color.Red equals Color.FromArgb(255, 255, 0,
            // 0) here.
            return (aColor.A == anExpectedColor.A) &&
                (aColor.R == anExpectedColor.R) &&
                (aColor.G == anExpectedColor.G) &&
                (aColor.B == anExpectedColor.B);
        }

        // 方針がBlendingと重複するため、使用しないで下さい。

        [Obsolete("このメンバは動作が保証されていません。", true)]
        public static Color Mix(Color aColor1, Color aColor2)
        {
            // Channels are summed as int and clamped by cordinateColorByte, so 200 + 100 gives
            // 255; no alpha is passed, so the result is opaque.
            var red = aColor1.R + aColor2.R;
            var green = aColor1.G + aColor2.G;
            var blue = aColor1.B + aColor2.B;
            return Color.FromArgb(cordinateColorByte(red), cordinateColorByte(green), cordinateColorByte(blue));
        }

        // 方針がNTSC加重平均法
        // 加重平均は自然な灰色になるので、この場合は加重平均にした

        public static Color ToGrayScale(Color aColor)
        {
            // The weights add up to 1.0, keeping the sum within 0 to 255, and the cast truncates:
            // pure red gives 76.245, then 76. The three-argument FromArgb makes the result opaque
            // whatever the input alpha.
            var data = (byte)((aColor.R * 0.299) + (aColor.G * 0.587) + (aColor.B * 0.114));
            return Color.FromArgb(data, data, data);
        }

        public static Color ToReverse(Color aColor)
        {
            var value = aColor.ToArgb();
            // XOR with 0x00FFFFFF flips every RGB bit and keeps the alpha byte: 0xFF102030 becomes
            // 0xFFEFDFCF.
            value ^= 0x00FFFFFF; // 白で反転する
            return Color.FromArgb(value);
        }

        /// <exception cref="ArgumentException">
        /// 与えられた色の文字列が空文字列か<see langword="null"/>の場合。</exception>
        internal static Color GetColorFromOmmitedName(string aColorString)
        {
            if (aColorString.IsNullOrEmpty())
                throw new ArgumentException(aColorString.String() + "です。", "aColorString");

            // Matching is case-insensitive but untrimmed, and "-" is not a shorthand here, so " r"
            // and "-" both reach Color.FromName.
            if (aColorString.ToLower() == "r") { return Color.Red; }
            if (aColorString.ToLower() == "g") { return Color.Green; }
            if (aColorString.ToLower() == "b") { return Color.Blue; }

            if (aColorString == "." || aColorString == "0")
            {
                return Color.Empty;
            }
            else
                return Color.FromName(aColorString);
        }

        internal static string GetOmmitedColorName(this Color aColor)
        {
            // Matching is by ARGB value, so any color whose four channels are all zero, the value
            // of Color.Empty, maps to "."; other colors return the lowered Color.Name, which for a
            // color built from ARGB values is its hexadecimal form.
            if (IsEqual(aColor, Color.Red)) return "r";
            if (IsEqual(aColor, Color.Green)) return "g";
            if (IsEqual(aColor, Color.Blue)) return "b";
            if (IsEqual(aColor, Color.Empty)) return ".";
            return aColor.Name.ToLower();
        }

        private static byte cordinateColorByte(int aNumber)
        {
            // Clamps to the byte range: -5 gives 0, 300 gives 255, and values between are
            // converted unchanged.
            if (aNumber < 0) return 0;
            if (255 < aNumber) return 255;
            return Convert.ToByte(aNumber);
        }
    }
}
