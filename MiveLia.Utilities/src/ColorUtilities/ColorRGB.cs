/*
 * Holds a mutable RGBA colour as four bytes and converts it to and from System.Drawing.Color. It
 * builds a colour from hue, saturation, lightness and alpha given in 0..1, and reads H, S and L
 * back through Color. The parameterless constructor gives opaque white.
 */
using System.Drawing;

namespace MiveLia.Utilities.ColorUtilities
{
    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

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
        /// <summary>
        /// The conversion is implicit, so a ColorRGB can be passed wherever a Color is expected;
        /// the H, S and L properties rely on this.
        /// </summary>
        public static implicit operator Color(ColorRGB rgb)
        {
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }

        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1.0);
        }

        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            // Only the upper bound is clamped. A negative alpha, or S and L values that push a
            // channel outside 0..1, makes Convert.ToByte throw OverflowException.
            if (A > 1.0) A = 1.0;

            double v;

            double R = L;
            double G = L;
            double B = L;

            // v is the largest channel and m, computed below, is the smallest. Worked example with
            // H=0, S=1, L=0.5: v=1, m=0, sextant 0 and fract 0, so R=255, G=0, B=0.
            v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);

            // When v is 0, for example with L=0, all channels stay at L, giving black.
            if (v > 0)
            {
                double m;
                double sv;
                int sextant;
                double fract, vsf, mid1, mid2;

                m = L + L - v;
                sv = (v - m) / v;
                // Scaling H into 0..6 picks one of six 60-degree sectors. Hue is a circle, so
                // H=1.0 wraps to 0 (red).
                H = (H % 1.0) * 6.0;
                // C#'s % operator keeps the sign, so a negative H gives a negative sextant that
                // matches no case. The channels then stay at L, giving a grey.
                sextant = (int)H;
                fract = H - sextant;
                vsf = v * sv * fract;
                mid1 = m + vsf;
                mid2 = v - vsf;

                switch (sextant)
                {
                    case 0:
                        R = v;
                        G = mid1;
                        B = m;
                        break;

                    case 1:
                        R = mid2;
                        G = v;
                        B = m;
                        break;

                    case 2:
                        R = m;
                        G = v;
                        B = mid1;
                        break;

                    case 3:
                        R = m;
                        G = mid2;
                        B = v;
                        break;

                    case 4:
                        R = mid1;
                        G = m;
                        B = v;
                        break;

                    case 5:
                        R = v;
                        G = m;
                        B = mid2;
                        break;
                }
            }

            ColorRGB rgb = new ColorRGB();
            // Convert.ToByte rounds the scaled value to the nearest integer rather than truncating
            // it.
            rgb.R = System.Convert.ToByte(R * 255.0f);
            rgb.G = System.Convert.ToByte(G * 255.0f);
            rgb.B = System.Convert.ToByte(B * 255.0f);
            rgb.A = System.Convert.ToByte(A * 255.0f);
            return rgb;
        }

        /// <summary>
        /// Dividing the degree value by 360 matches the hue scale FromHSLA expects.
        /// Color.GetSaturation and GetBrightness already return 0..1 and are passed through
        /// unchanged.
        /// </summary>
        public float H //Color.GetHue() / 360f; // convert to [0, 1]
        {
            get
            {
                return ((Color)this).GetHue() / 360f;
            }
        }
        public float S //Color.GetSaturation() // convert to [0, 1]
        {
            get
            {
                return ((Color)this).GetSaturation();
            }
        }
        public float L //Color.GetBrightness() // convert to [0, 1]
        {
            get
            {
                return ((Color)this).GetBrightness();
            }
        }
    }
}
