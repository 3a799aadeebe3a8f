using System;
using DisplayColor = System.Drawing.Color;

namespace VelreTia.Utilities.ColorUtilities
{
    /// <summary>
    /// Holds colour channels as bytes, 0 to 255, and converts to and from System.Drawing.Color and
    /// the HSL model, where H, S and L run from 0 to 1.
    /// </summary>
    public class ColorRGB
    {

	    #region Color conversion methods

	    public byte R, G, B, A;

	    /// <summary>
	    /// A new instance is opaque white, so an object initializer only needs to set the channels
	    /// it changes.
	    /// </summary>
	    public ColorRGB()
	    {
		    R = 255;
		    G = 255;
		    B = 255;
		    A = 255;
	    }

        public ColorRGB(DisplayColor value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        /// <summary>
        /// Implicit, so a ColorRGB can be passed wherever a drawing colour is expected; the reverse
        /// cast is explicit because it allocates a new object.
        /// </summary>
        public static implicit operator DisplayColor(ColorRGB rgb)
	    {
            return DisplayColor.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
	    }

        public static explicit operator ColorRGB(DisplayColor c)
        {
            return new ColorRGB(c);
        }
	    #endregion Color conversion methods

	    #region Color values coversion to HSL model
	    /// <summary>
		/// Creates and returns an instance of ColorRGB from the hue, saturation
		/// and luminance values
		/// </summary>
		/// <param name="H">The hue value</param>
		/// <param name="S">The saturation value</param>
		/// <param name="L">The luminance value</param>
		/// <returns>An instance of ColorRGB</returns>
		public static ColorRGB FromHSL(double H, double S, double L)
		{
			return FromHSLA(H, S, L, 1.0);
		}

		/// <summary>
		/// Creates and returns an instance of ColorRGB from the hue, saturation,
		/// luminance and alpha values
		/// </summary>
		/// <param name="H">The hue value</param>
		/// <param name="S">The saturation value</param>
		/// <param name="L">The luminance value</param>
		/// <param name="A">The alpha value</param>
		/// <returns>An instance of ColorRGB</returns>
		public static ColorRGB FromHSLA(double H, double S, double L, double A)
		{
			// Only the upper bound is clamped; an alpha below zero makes Convert.ToByte throw.
			if (A > 1.0)
				A = 1.0;

			double r = L;
			double g = L;
			double b = L;
			double v;
			
			// v is the largest channel. For L = 0.25 and S = 1 it is 0.5; for L = 0.75 and S = 1
			// it is 1.0.
			v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);
			// With v at zero (black, or a negative lightness), all channels keep the value of L,
			// with no hue or saturation applied.
			if (v > 0)
			{
				double m;
				double sv;
				int sextant;
				double fract, vsf, mid1, mid2;
				// m is the smallest channel; L is the midpoint of m and v.
				m = L + L - v;
				sv = (v - m ) / v;
				// Hue is scaled to six sextants of 60 degrees each. H = 1.0 gives sextant 6, which
				// is handled as sextant 0, the same red as H = 0.
				H *= 6.0;
				sextant = (int)H;
				// fract is the position inside the sextant; for H = 0.25, H*6 = 1.5, so sextant 1
				// and fract 0.5.
				fract = H - sextant;
				vsf = v * sv * fract;
				mid1 = m + vsf;
				mid2 = v - vsf;
				switch (sextant)
				{
					case 0:
					case 6:
						r = v;
						g = mid1;
						b = m;
						break;
					case 1:
						r = mid2;
						g = v;
						b = m;
						break;
					case 2:
						r = m;
						g = v;
						b = mid1;
						break;
					case 3:
						r = m;
						g = mid2;
						b = v;
						break;
					case 4:
						r = mid1;
						g = m;
						b = v;
						break;
					case 5:
						r = v;
						g = m;
						b = mid2;
						break;
				}
			}

			// Convert.ToByte rounds to the nearest value and throws for results outside 0 to 255,
			// so H, S and L must stay in the range 0 to 1.
			return new ColorRGB()
				{
					R = Convert.ToByte(r * 255.0f),
					G = Convert.ToByte(g * 255.0f),
					B = Convert.ToByte(b * 255.0f),
					A = Convert.ToByte(A * 255.0f)
				};
		}

		/// <summary>
		/// GetHue returns degrees, so it is divided by 360 to match the 0 to 1 hue that FromHSL
		/// takes.
		/// </summary>
		public float H => ((DisplayColor)this).GetHue() / 360.0f;
		public float S => ((DisplayColor)this).GetSaturation();
		public float L => ((DisplayColor)this).GetBrightness();
#endregion
    }
}
