/*
 * Converts between System.Drawing colours and the numeric AcCm colour codes, and derives lighter
 * or darker shades of a colour. The shading helpers all go through ChangeColorBrightness.
 * CreateBrighterColor and CreateDarkerColor only choose a direction, and CreateBrighterDarkerColor
 * turns an opacity into a signed factor. ConvertRgbToAcCmColor first looks the colour up in the
 * lazily built AcadColors table through GetAutocadColorIndexFromColor. On a hit it encodes the
 * palette index; otherwise it packs the RGB channels above a custom-colour base.
 * ConvertAcCmColorToRgb reverses both encodings and also recognises the by-block and by-layer
 * codes, so the four constants define the code ranges that both directions rely on.
 */
using FenroNor.PlantToolLogger;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FenroNor.PlantToolsCommon
{
    public class ColorProcessing
    {
        /// <summary>
        /// Expression-bodied, so LogHelper.Log() is called again on every read rather than cached
        /// in a field.
        /// </summary>
        static ILog Log => LogHelper.Log();

        #region Public methods

        /// <summary>
        /// Moves each channel toward 255 by (1 - opacity) of its distance. Opacity 1 leaves the
        /// colour unchanged and opacity 0 gives white with the original alpha.
        /// </summary>
        public static Color CreateBrighterColor(Color color, double opacity)
        {
            return CreateBrighterDarkerColor(color, opacity, false);
        }

        /// <summary>
        /// Scales each channel by the opacity. With opacity 0.5, (200, 100, 50) becomes (100, 50,
        /// 25), and opacity 0 gives black.
        /// </summary>
        public static Color CreateDarkerColor(Color color, double opacity)
        {
            return CreateBrighterDarkerColor(color, opacity, true);
        }

        // Creates brighter OR darker color
        public static Color CreateBrighterDarkerColor(Color color, double opacity, bool makeDarker)
        {
            // Opacity is decreasing with lighting
            double factor = 1d - opacity;
            // The factor here is 1 - opacity, so opacity 0.5 gives 0.5. That lightens halfway
            // toward white, or after the sign flip below darkens to half intensity. Opacity within
            // 0..1 keeps the factor inside the -1..1 range that ChangeColorBrightness needs.
            if (makeDarker)
            {
                // A negative factor is what selects the darkening branch in ChangeColorBrightness.
                factor = -factor;
            }

            return ChangeColorBrightness(color, factor);
        }


        /// <summary>
        /// The sign of correctionFactor picks the direction and its magnitude the amount. It must
        /// stay within -1..1, because beyond that a channel leaves 0..255 and Color.FromArgb throws
        /// ArgumentException. Alpha is passed through unchanged.
        /// </summary>
        public static Color ChangeColorBrightness(Color color, double correctionFactor)
        {
            double red = (double)color.R;
            double green = (double)color.G;
            double blue = (double)color.B;

            // Darken by scaling toward 0. A factor of -0.25 becomes 0.75, so a channel of 200
            // turns into 150; a factor of -1 gives 0 for every channel.
            if (correctionFactor < 0)
            {
                correctionFactor = 1 + correctionFactor;
                red *= correctionFactor;
                green *= correctionFactor;
                blue *= correctionFactor;
            }
            else
            {
                // Lighten by interpolating toward 255. Factor 0.5 with red 100 gives 155 * 0.5 +
                // 100 = 177.5.
                red = (255 - red) * correctionFactor + red;
                green = (255 - green) * correctionFactor + green;
                blue = (255 - blue) * correctionFactor + blue;
            }

            // The int casts truncate rather than round, so 177.5 becomes 177.
            return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
        }


        /// <summary>
        /// Returns the code as a decimal string. An opaque (16, 32, 48) that is not in the table
        /// packs to 0x102030 = 1056816, plus the custom base 3254779904, giving "3255836720". A
        /// table hit at 1-based index n gives n + 3271557120 instead.
        /// </summary>
        public static string ConvertRgbToAcCmColor(Color color)
        {
            long acCmColor = 0;
            // The lookup returns either -1 for no match or a value from 1 upward. The >= 0 test
            // below therefore means "found in AcadColors".
            Int16 colorIndex = GetAutocadColorIndexFromColor(color);

            if (colorIndex >= 0)
            {
                acCmColor = colorIndex + AcCmColorBaseColorIndex;
            }
            else
            {
                // Packs R, G and B into the low three bytes (R * 65536 + G * 256 + B) above the
                // custom base, and alpha is dropped. The sums stay far inside double precision, so
                // the long cast loses nothing.
                acCmColor = (long)(Math.Pow(16, 4) * color.R + Math.Pow(16, 2) * color.G + color.B + AcCmColorBaseCustomColor);
            }
            return acCmColor.ToString();
        }


        // Convert AutoCAD colorNum to RGB color
        // see: http://images.autodesk.com/adsk/files/acad_developer_guide.pdf
        public static bool ConvertAcCmColorToRgb(long colorNum, out Color color, out bool isByBlock, out bool isByLayer, out Int16 colorIndex)
        {
            // The checks run from the two exact codes to the largest base. The palette-index base
            // is 0x1000000 above the custom base, so testing it first keeps index codes out of the
            // custom branch. A code that matches no branch returns false with the defaults set
            // here; examples are anything below the by-layer value, or between the by-layer and
            // by-block values.
            bool succeed = false;
            isByBlock = false;
            isByLayer = false;
            colorIndex = -1;
            // Callers get this default Color for by-block, by-layer, index and unmatched codes;
            // only the custom branch fills it.
            color = new Color();
            if (colorNum == AcCmColorByBlockIndex)
            {
                isByBlock = true;
                succeed = true;
            }
            else if (colorNum == AcCmColorByLayerIndex)
            {
                isByLayer = true;
                succeed = true;
            }
            else if (colorNum >= AcCmColorBaseColorIndex)
            {
                // Yields the palette index but no RGB value. A code more than 32767 above the base
                // makes Convert.ToInt16 throw OverflowException instead of returning false.
                colorIndex = Convert.ToInt16(colorNum - AcCmColorBaseColorIndex);
                succeed = true;
            }
            else if (colorNum >= AcCmColorBaseCustomColor)
            {
                // Every code from the index base up was taken by the branch above, so argb is
                // below 0x1000000 here. That means the unmasked shift for red still lands in
                // 0..255. For example, 3255836720 minus the base is 0x102030, which decodes to r
                // 16, g 32, b 48.
                long argb = colorNum - AcCmColorBaseCustomColor;
                int b = (int)(argb & 0xFF);
                int g = (int)((argb & 0xFF00) >> 8);
                int r = (int)(argb >> 16);
                // The three-argument FromArgb sets alpha to 255, so a colour that was translucent
                // when encoded comes back opaque.
                color = Color.FromArgb(r, g, b);
                succeed = true;
            }
            return succeed;
        }

        #endregion


        #region Color names

        /// <summary>
        /// Numerically ByLayer &lt; ByBlock &lt; BaseCustomColor &lt; BaseColorIndex.
        /// ConvertAcCmColorToRgb depends on this order for its &gt;= tests.
        /// </summary>
        public const long AcCmColorByBlockIndex = 3238002688; // 0xC1000000
        public const long AcCmColorByLayerIndex = 3221225472; // 0xC0000000
        public const long AcCmColorBaseColorIndex = 3271557120; // + 0xC3000000
        public const long AcCmColorBaseCustomColor = 3254779904; // + 0xC2000000


        #endregion


        #region ACAD colors
        /// <summary>
        /// Backing cache for AcadColors; it stays null until the first read fills it.
        /// </summary>
        private static List<Color> _acadColors;

        /// <summary>
        /// List position p (0-based) corresponds to index p + 1 in GetAutocadColorIndexFromColor
        /// and ConvertRgbToAcCmColor. Every entry is built with three-argument FromArgb, so every
        /// entry is opaque.
        /// </summary>
        public static List<System.Drawing.Color> AcadColors
        {
            get
            {
                if (_acadColors == null)
                {
                    _acadColors = new List<System.Drawing.Color>() {
System.Drawing.Color.FromArgb(255, 0, 0),
System.Drawing.Color.FromArgb(255, 255, 0),
System.Drawing.Color.FromArgb(0, 255, 0),
System.Drawing.Color.FromArgb(0, 255, 255),
System.Drawing.Color.FromArgb(0, 0, 255),
System.Drawing.Color.FromArgb(255, 0, 255),
System.Drawing.Color.FromArgb(255, 255, 255),
System.Drawing.Color.FromArgb(128, 128, 128),
System.Drawing.Color.FromArgb(192, 192, 192),
System.Drawing.Color.FromArgb(255, 0, 0),
System.Drawing.Color.FromArgb(255, 127, 127),
System.Drawing.Color.FromArgb(165, 0, 0),
System.Drawing.Color.FromArgb(165, 82, 82),
System.Drawing.Color.FromArgb(127, 0, 0),
System.Drawing.Color.FromArgb(127, 63, 63),
System.Drawing.Color.FromArgb(76, 0, 0),
System.Drawing.Color.FromArgb(76, 38, 38),
System.Drawing.Color.FromArgb(38, 0, 0),
System.Drawing.Color.FromArgb(38, 19, 19),
System.Drawing.Color.FromArgb(255, 63, 0),
System.Drawing.Color.FromArgb(255, 159, 127),
System.Drawing.Color.FromArgb(165, 41, 0),
System.Drawing.Color.FromArgb(165, 103, 82),
System.Drawing.Color.FromArgb(127, 31, 0),
System.Drawing.Color.FromArgb(127, 79, 63),
System.Drawing.Color.FromArgb(76, 19, 0),
System.Drawing.Color.FromArgb(76, 47, 38),
System.Drawing.Color.FromArgb(38, 9, 0),
System.Drawing.Color.FromArgb(38, 23, 19),
System.Drawing.Color.FromArgb(255, 127, 0),
System.Drawing.Color.FromArgb(255, 191, 127),
System.Drawing.Color.FromArgb(165, 82, 0),
System.Drawing.Color.FromArgb(165, 124, 82),
System.Drawing.Color.FromArgb(127, 63, 0),
System.Drawing.Color.FromArgb(127, 95, 63),
System.Drawing.Color.FromArgb(76, 38, 0),
System.Drawing.Color.FromArgb(76, 57, 38),
System.Drawing.Color.FromArgb(38, 19, 0),
System.Drawing.Color.FromArgb(38, 28, 19),
System.Drawing.Color.FromArgb(255, 191, 0),
System.Drawing.Color.FromArgb(255, 223, 127),
System.Drawing.Color.FromArgb(165, 124, 0),
System.Drawing.Color.FromArgb(165, 145, 82),
System.Drawing.Color.FromArgb(127, 95, 0),
System.Drawing.Color.FromArgb(127, 111, 63),
System.Drawing.Color.FromArgb(76, 57, 0),
System.Drawing.Color.FromArgb(76, 66, 38),
System.Drawing.Color.FromArgb(38, 28, 0),
System.Drawing.Color.FromArgb(38, 33, 19),
System.Drawing.Color.FromArgb(255, 255, 0),
System.Drawing.Color.FromArgb(255, 255, 127),
System.Drawing.Color.FromArgb(165, 165, 0),
System.Drawing.Color.FromArgb(165, 165, 82),
System.Drawing.Color.FromArgb(127, 127, 0),
System.Drawing.Color.FromArgb(127, 127, 63),
System.Drawing.Color.FromArgb(76, 76, 0),
System.Drawing.Color.FromArgb(76, 76, 38),
System.Drawing.Color.FromArgb(38, 38, 0),
System.Drawing.Color.FromArgb(38, 38, 19),
System.Drawing.Color.FromArgb(191, 255, 0),
System.Drawing.Color.FromArgb(223, 255, 127),
System.Drawing.Color.FromArgb(124, 165, 0),
System.Drawing.Color.FromArgb(145, 165, 82),
System.Drawing.Color.FromArgb(95, 127, 0),
System.Drawing.Color.FromArgb(111, 127, 63),
System.Drawing.Color.FromArgb(57, 76, 0),
System.Drawing.Color.FromArgb(66, 76, 38),
System.Drawing.Color.FromArgb(28, 38, 0),
System.Drawing.Color.FromArgb(33, 38, 19),
System.Drawing.Color.FromArgb(127, 255, 0),
System.Drawing.Color.FromArgb(191, 255, 127),
System.Drawing.Color.FromArgb(82, 165, 0),
System.Drawing.Color.FromArgb(124, 165, 82),
System.Drawing.Color.FromArgb(63, 127, 0),
System.Drawing.Color.FromArgb(95, 127, 63),
System.Drawing.Color.FromArgb(38, 76, 0),
System.Drawing.Color.FromArgb(57, 76, 38),
System.Drawing.Color.FromArgb(19, 38, 0),
System.Drawing.Color.FromArgb(28, 38, 19),
System.Drawing.Color.FromArgb(63, 255, 0),
System.Drawing.Color.FromArgb(159, 255, 127),
System.Drawing.Color.FromArgb(41, 165, 0),
System.Drawing.Color.FromArgb(103, 165, 82),
System.Drawing.Color.FromArgb(31, 127, 0),
System.Drawing.Color.FromArgb(79, 127, 63),
System.Drawing.Color.FromArgb(19, 76, 0),
System.Drawing.Color.FromArgb(47, 76, 38),
System.Drawing.Color.FromArgb(9, 38, 0),
System.Drawing.Color.FromArgb(23, 38, 19),
System.Drawing.Color.FromArgb(0, 255, 0),
System.Drawing.Color.FromArgb(127, 255, 127),
System.Drawing.Color.FromArgb(0, 165, 0),
System.Drawing.Color.FromArgb(82, 165, 82),
System.Drawing.Color.FromArgb(0, 127, 0),
System.Drawing.Color.FromArgb(63, 127, 63),
System.Drawing.Color.FromArgb(0, 76, 0),
System.Drawing.Color.FromArgb(38, 76, 38),
System.Drawing.Color.FromArgb(0, 38, 0),
System.Drawing.Color.FromArgb(19, 38, 19),
System.Drawing.Color.FromArgb(0, 255, 63),
System.Drawing.Color.FromArgb(127, 255, 159),
System.Drawing.Color.FromArgb(0, 165, 41),
System.Drawing.Color.FromArgb(82, 165, 103),
System.Drawing.Color.FromArgb(0, 127, 31),
System.Drawing.Color.FromArgb(63, 127, 79),
System.Drawing.Color.FromArgb(0, 76, 19),
System.Drawing.Color.FromArgb(38, 76, 47),
System.Drawing.Color.FromArgb(0, 38, 9),
System.Drawing.Color.FromArgb(19, 38, 23),
System.Drawing.Color.FromArgb(0, 255, 127),
System.Drawing.Color.FromArgb(127, 255, 191),
System.Drawing.Color.FromArgb(0, 165, 82),
System.Drawing.Color.FromArgb(82, 165, 124),
System.Drawing.Color.FromArgb(0, 127, 63),
System.Drawing.Color.FromArgb(63, 127, 95),
System.Drawing.Color.FromArgb(0, 76, 38),
System.Drawing.Color.FromArgb(38, 76, 57),
System.Drawing.Color.FromArgb(0, 38, 19),
System.Drawing.Color.FromArgb(19, 38, 28),
System.Drawing.Color.FromArgb(0, 255, 191),
System.Drawing.Color.FromArgb(127, 255, 223),
System.Drawing.Color.FromArgb(0, 165, 124),
System.Drawing.Color.FromArgb(82, 165, 145),
System.Drawing.Color.FromArgb(0, 127, 95),
System.Drawing.Color.FromArgb(63, 127, 111),
System.Drawing.Color.FromArgb(0, 76, 57),
System.Drawing.Color.FromArgb(38, 76, 66),
System.Drawing.Color.FromArgb(0, 38, 28),
System.Drawing.Color.FromArgb(19, 38, 33),
System.Drawing.Color.FromArgb(0, 255, 255),
System.Drawing.Color.FromArgb(127, 255, 255),
System.Drawing.Color.FromArgb(0, 165, 165),
System.Drawing.Color.FromArgb(82, 165, 165),
System.Drawing.Color.FromArgb(0, 127, 127),
System.Drawing.Color.FromArgb(63, 127, 127),
System.Drawing.Color.FromArgb(0, 76, 76),
System.Drawing.Color.FromArgb(38, 76, 76),
System.Drawing.Color.FromArgb(0, 38, 38),
System.Drawing.Color.FromArgb(19, 38, 38),
System.Drawing.Color.FromArgb(0, 191, 255),
System.Drawing.Color.FromArgb(127, 223, 255),
System.Drawing.Color.FromArgb(0, 124, 165),
System.Drawing.Color.FromArgb(82, 145, 165),
System.Drawing.Color.FromArgb(0, 95, 127),
System.Drawing.Color.FromArgb(63, 111, 127),
System.Drawing.Color.FromArgb(0, 57, 76),
System.Drawing.Color.FromArgb(38, 66, 76),
System.Drawing.Color.FromArgb(0, 28, 38),
System.Drawing.Color.FromArgb(19, 33, 38),
System.Drawing.Color.FromArgb(0, 127, 255),
System.Drawing.Color.FromArgb(127, 191, 255),
System.Drawing.Color.FromArgb(0, 82, 165),
System.Drawing.Color.FromArgb(82, 124, 165),
System.Drawing.Color.FromArgb(0, 63, 127),
System.Drawing.Color.FromArgb(63, 95, 127),
System.Drawing.Color.FromArgb(0, 38, 76),
System.Drawing.Color.FromArgb(38, 57, 76),
System.Drawing.Color.FromArgb(0, 19, 38),
System.Drawing.Color.FromArgb(19, 28, 38),
System.Drawing.Color.FromArgb(0, 63, 255),
System.Drawing.Color.FromArgb(127, 159, 255),
System.Drawing.Color.FromArgb(0, 41, 165),
System.Drawing.Color.FromArgb(82, 103, 165),
System.Drawing.Color.FromArgb(0, 31, 127),
System.Drawing.Color.FromArgb(63, 79, 127),
System.Drawing.Color.FromArgb(0, 19, 76),
System.Drawing.Color.FromArgb(38, 47, 76),
System.Drawing.Color.FromArgb(0, 9, 38),
System.Drawing.Color.FromArgb(19, 23, 38),
System.Drawing.Color.FromArgb(0, 0, 255),
System.Drawing.Color.FromArgb(127, 127, 255),
System.Drawing.Color.FromArgb(0, 0, 165),
System.Drawing.Color.FromArgb(82, 82, 165),
System.Drawing.Color.FromArgb(0, 0, 127),
System.Drawing.Color.FromArgb(63, 63, 127),
System.Drawing.Color.FromArgb(0, 0, 76),
System.Drawing.Color.FromArgb(38, 38, 76),
System.Drawing.Color.FromArgb(0, 0, 38),
System.Drawing.Color.FromArgb(19, 19, 38),
System.Drawing.Color.FromArgb(63, 0, 255),
System.Drawing.Color.FromArgb(159, 127, 255),
System.Drawing.Color.FromArgb(41, 0, 165),
System.Drawing.Color.FromArgb(103, 82, 165),
System.Drawing.Color.FromArgb(31, 0, 127),
System.Drawing.Color.FromArgb(79, 63, 127),
System.Drawing.Color.FromArgb(19, 0, 76),
System.Drawing.Color.FromArgb(47, 38, 76),
System.Drawing.Color.FromArgb(9, 0, 38),
System.Drawing.Color.FromArgb(23, 19, 38),
System.Drawing.Color.FromArgb(127, 0, 255),
System.Drawing.Color.FromArgb(191, 127, 255),
System.Drawing.Color.FromArgb(82, 0, 165),
System.Drawing.Color.FromArgb(124, 82, 165),
System.Drawing.Color.FromArgb(63, 0, 127),
System.Drawing.Color.FromArgb(95, 63, 127),
System.Drawing.Color.FromArgb(38, 0, 76),
System.Drawing.Color.FromArgb(57, 38, 76),
System.Drawing.Color.FromArgb(19, 0, 38),
System.Drawing.Color.FromArgb(28, 19, 38),
System.Drawing.Color.FromArgb(191, 0, 255),
System.Drawing.Color.FromArgb(223, 127, 255),
System.Drawing.Color.FromArgb(124, 0, 165),
System.Drawing.Color.FromArgb(145, 82, 165),
System.Drawing.Color.FromArgb(95, 0, 127),
System.Drawing.Color.FromArgb(111, 63, 127),
System.Drawing.Color.FromArgb(57, 0, 76),
System.Drawing.Color.FromArgb(66, 38, 76),
System.Drawing.Color.FromArgb(28, 0, 38),
System.Drawing.Color.FromArgb(33, 19, 38),
System.Drawing.Color.FromArgb(255, 0, 255),
System.Drawing.Color.FromArgb(255, 127, 255),
System.Drawing.Color.FromArgb(165, 0, 165),
System.Drawing.Color.FromArgb(165, 82, 165),
System.Drawing.Color.FromArgb(127, 0, 127),
System.Drawing.Color.FromArgb(127, 63, 127),
System.Drawing.Color.FromArgb(76, 0, 76),
System.Drawing.Color.FromArgb(76, 38, 76),
System.Drawing.Color.FromArgb(38, 0, 38),
System.Drawing.Color.FromArgb(38, 19, 38),
System.Drawing.Color.FromArgb(255, 0, 191),
System.Drawing.Color.FromArgb(255, 127, 223),
System.Drawing.Color.FromArgb(165, 0, 124),
System.Drawing.Color.FromArgb(165, 82, 145),
System.Drawing.Color.FromArgb(127, 0, 95),
System.Drawing.Color.FromArgb(127, 63, 111),
System.Drawing.Color.FromArgb(76, 0, 57),
System.Drawing.Color.FromArgb(76, 38, 66),
System.Drawing.Color.FromArgb(38, 0, 28),
System.Drawing.Color.FromArgb(38, 19, 33),
System.Drawing.Color.FromArgb(255, 0, 127),
System.Drawing.Color.FromArgb(255, 127, 191),
System.Drawing.Color.FromArgb(165, 0, 82),
System.Drawing.Color.FromArgb(165, 82, 124),
System.Drawing.Color.FromArgb(127, 0, 63),
System.Drawing.Color.FromArgb(127, 63, 95),
System.Drawing.Color.FromArgb(76, 0, 38),
System.Drawing.Color.FromArgb(76, 38, 57),
System.Drawing.Color.FromArgb(38, 0, 19),
System.Drawing.Color.FromArgb(38, 19, 28),
System.Drawing.Color.FromArgb(255, 0, 63),
System.Drawing.Color.FromArgb(255, 127, 159),
System.Drawing.Color.FromArgb(165, 0, 41),
System.Drawing.Color.FromArgb(165, 82, 103),
System.Drawing.Color.FromArgb(127, 0, 31),
System.Drawing.Color.FromArgb(127, 63, 79),
System.Drawing.Color.FromArgb(76, 0, 19),
System.Drawing.Color.FromArgb(76, 38, 47),
System.Drawing.Color.FromArgb(38, 0, 9),
System.Drawing.Color.FromArgb(38, 19, 23),
System.Drawing.Color.FromArgb(0, 0, 0),
System.Drawing.Color.FromArgb(51, 51, 51),
System.Drawing.Color.FromArgb(102, 102, 102),
System.Drawing.Color.FromArgb(153, 153, 153),
System.Drawing.Color.FromArgb(204, 204, 204),
System.Drawing.Color.FromArgb(255, 255, 255)
};
                }
                // Every caller receives the same list instance, so a change made to it is seen by
                // all later lookups and conversions.
                return _acadColors;
            }
        }


        /// <summary>
        /// The ToArgb comparison includes alpha, so a colour with alpha below 255 never matches and
        /// ConvertRgbToAcCmColor falls back to the custom encoding. FindIndex returns the first
        /// match, so a colour listed more than once maps to its earliest position. For example,
        /// opaque (255, 0, 0) at position 0 returns 1.
        /// </summary>
        public static Int16 GetAutocadColorIndexFromColor(Color color)
        {
            Int16 idx = (Int16)AcadColors.FindIndex(c => c.ToArgb() == color.ToArgb());
            // Converts the 0-based position to a 1-based index; -1 for no match passes through
            // unchanged.
            return idx > -1 ? ++idx : idx;
        }
        #endregion
    }
}
