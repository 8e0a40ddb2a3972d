/*
 * Converts a System.Drawing Color to hue, saturation and lightness and back, which lets
 * ModifyBrightness scale a colour's lightness while keeping its hue.
 */
using System;
using System.Drawing;

namespace NorroVio
{
    public class HSL
    {
        public double Hue;
        public double Sat;
        public double Light;

        public HSL(Color pColor)
        {
            // GetHue returns degrees from 0 to 360, so dividing by 360 moves it into the 0-to-1
            // range that RGBColor expects; GetBrightness is the HSL lightness, (max+min)/2.
            Hue = pColor.GetHue() / 360.0;
            Sat = pColor.GetSaturation();
            Light = pColor.GetBrightness();
        }

        public static Color ModifyBrightness(Color color, double Change)
        {
            HSL hsl = new HSL(color);

            // Multiplies rather than adds; for example pure red has Light 0.5, and Change 0.5
            // gives 0.25, which RGBColor turns into (127,0,0).
            hsl.Light = hsl.Light * Change;

            return Color.FromArgb(color.A, hsl.RGBColor);
        }

        public Color RGBColor
        {
            get
            {
                double R = 0, G = 0, B = 0;

                // Lightness 0 always gives black; saturation 0 gives a grey with all three
                // channels equal to the lightness.
                if (Light != 0) 
                {
                    if (Sat == 0) 
                    {
                        R = G = B = Light;
                    }
                    else 
                    {
                        double tmp1, tmp2;
                        double[] tmp3 = new double[3];

                        // tmp2 is the upper channel bound; for red, Light 0.5 and Sat 1 give tmp2
                        // = 0.5*(1+1) = 1 and tmp1 = 2*0.5-1 = 0.
                        if (Light <= 0.5)
                            tmp2 = Light * (1.0 + Sat);
                        else
                            tmp2 = Light + Sat - Light * Sat;

                        tmp1 = 2.0 * Light - tmp2;

                        // Red, green and blue sample the hue offset by +1/3, 0 and -1/3; for red
                        // this gives 1/3, 0 and -1/3, which wraps to 2/3.
                        tmp3[0] = Hue + 1.0 / 3.0;
                        tmp3[1] = Hue;
                        tmp3[2] = Hue - 1.0 / 3.0;

                        double[] clr = new double[3];
                        for (int i = 0; i < 3; i++) 
                        {
                            // Wrapping keeps each offset within 0 to 1 before the piecewise ramp
                            // below.
                            if (tmp3[i] < 0) tmp3[i] += 1.0;
                            if (tmp3[i] > 1) tmp3[i] -= 1.0;

                            // A piecewise ramp: rising below 1/6, flat at tmp2 below 1/2, falling
                            // below 2/3, and tmp1 after that. For red, R at 1/3 gives tmp2 = 1, G
                            // at 0 gives 0, and B at 2/3 gives tmp1 = 0.
                            if (6.0 * tmp3[i] < 1.0)
                                clr[i] = tmp1 + (tmp2 - tmp1) * tmp3[i] * 6.0;
                            else if (2.0 * tmp3[i] < 1.0)
                                clr[i] = tmp2;
                            else if (3.0 * tmp3[i] < 2.0)
                                clr[i] = (tmp1 + (tmp2 - tmp1) * ((2.0 / 3.0) - tmp3[i]) * 6.0);
                            else
                                clr[i] = tmp1;
                        }

                        R = clr[0];
                        G = clr[1];
                        B = clr[2];
                    }
                }

                // Math.Min caps each channel at 1.0, and the int cast truncates, so 0.5 becomes
                // 127 and a lightness scaled past 1 still yields 255 rather than an out-of-range
                // argument.
                return Color.FromArgb((int)(255 * Math.Min(R, 1.0)), (int)(255 * Math.Min(G, 1.0)), (int)(255 * Math.Min(B, 1.0)));
            }
        }

    }
}
