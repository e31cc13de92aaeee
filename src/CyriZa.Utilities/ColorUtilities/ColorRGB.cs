using System;
using System.Drawing;

namespace CyriZa.Utilities.ColorUtilities
{
    /// <summary>
    /// RGBA colour held as four bytes, each 0 to 255; the default constructor gives opaque white.
    /// </summary>
    public class ColorRGB
    {
        #region Fields

        public Byte R;
        public Byte G;
        public Byte B;
        public Byte A;

        #endregion

        #region Constructors

        public ColorRGB()
        {
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        public ColorRGB(Color value)
        {
            R = value.R;
            G = value.G;
            B = value.B;
            A = value.A;
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Implicit so a ColorRGB can be passed wherever a System.Drawing.Color is expected; the H,
        /// S and L properties rely on this cast.
        /// </summary>
        public static implicit operator Color(ColorRGB rgb)
        {
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Creates and returns an instance of Color from H, S, and L values
        /// </summary>
        /// <param name="H">Hue</param>
        /// <param name="S">Saturation</param>
        /// <param name="L">Luminosity</param>
        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1.0);
        }

        /// <summary>
        /// Creates and returns an instance of Color from H, S, and L values and an alpha value
        /// </summary>
        /// <param name="H">Hue</param>
        /// <param name="S">Saturation</param>
        /// <param name="L">Luminosity</param>
        /// <param name="A">Alpha</param>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            // Alpha is clamped only at the top; a negative value reaches Convert.ToByte below and
            // throws OverflowException.
            if (A > 1.0)
            {
                A = 1.0;
            }

            double v;

            double r = L;   // default to gray
            double g = L;
            double b = L;
            // v is the largest channel value. For L <= 0.5 it is L*(1+S), otherwise L+S-L*S; e.g.
            // L=0.25, S=0.5 gives v=0.375.
            v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);
            // v is zero only when L is zero, so black skips the hue split and stays the gray
            // default.
            if (v > 0)
            {
                double m;
                double sv;
                int sextant;
                double fract, vsf, mid1, mid2;

                // m is the smallest channel value, mirrored about L: with L=0.25 and v=0.375,
                // m=0.125.
                m = L + L - v;
                sv = (v - m) / v;
                // Hue is taken as 0 to 1, so multiplying by 6 picks one of six 60-degree sextants.
                // H=1.0 gives sextant 6, the full circle, which is taken as sextant 0.
                H *= 6.0;
                sextant = (int)H;
                fract = H - sextant;
                // vsf is the part of the span v-m already covered inside this sextant; mid1 rises
                // from m and mid2 falls from v across it.
                vsf = v * sv * fract;
                mid1 = m + vsf;
                mid2 = v - vsf;

                switch (sextant)
                {
                    case 0: case 6: r = v; g = mid1; b = m; break;
                    case 1: r = mid2; g = v; b = m; break;
                    case 2: r = m; g = v; b = mid1; break;
                    case 3: r = m; g = mid2; b = v; break;
                    case 4: r = mid1; g = m; b = v; break;
                    case 5: r = v; g = m; b = mid2; break;
                }
            }

            ColorRGB rgb = new ColorRGB();
            // Convert.ToByte rounds to the nearest whole number and throws OverflowException
            // outside 0 to 255, so S or L above 1 makes this fail.
            rgb.R = Convert.ToByte(r * 255.0f);
            rgb.G = Convert.ToByte(g * 255.0f);
            rgb.B = Convert.ToByte(b * 255.0f);
            rgb.A = Convert.ToByte(A * 255.0f);
            return rgb;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the Hue of this Color
        /// </summary>
        public float H
        {
            get
            {
                // GetHue returns degrees, 0 to 360, so it is divided to give the same 0 to 1 scale
                // that FromHSLA takes.
                return ((Color)this).GetHue() / 360.0f;
            }
        }

        /// <summary>
        /// Gets the Saturation of this Color
        /// </summary>
        public float S
        {
            get
            {
                return ((Color)this).GetSaturation();
            }
        }

        /// <summary>
        /// Gets the Luminance of this Color
        /// </summary>
        public float L
        {
            get
            {
                // GetBrightness returns the HSL lightness, (max+min)/2, not the HSV value.
                return ((Color)this).GetBrightness();
            }
        }

        #endregion
    }
}
