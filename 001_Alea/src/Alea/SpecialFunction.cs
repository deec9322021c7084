using System;

namespace Alea
{
    /// <summary>
    /// Host forms of the normal distribution functions that LibDeviceEx offers on the device.
    /// </summary>
    public static class SpecialFunction
    {
        /// <summary>
        /// Complementary error function by a Chebyshev fit; relative error below 1.2e-7.
        /// </summary>
        public static double erfc(double x)
        {
            double z = Math.Abs(x);
            double t = 1.0 / (1.0 + 0.5 * z);
            double r = t * Math.Exp(-z * z - 1.26551223 + t * (1.00002368 + t * (0.37409196 + t * (0.09678418 +
                       t * (-0.18628806 + t * (0.27886807 + t * (-1.13520398 + t * (1.48851587 +
                       t * (-0.82215223 + t * 0.17087277)))))))));
            return x >= 0.0 ? r : 2.0 - r;
        }

        /// <summary>
        /// Standard normal CDF through erfc: normcdf(x) = erfc(-x / sqrt 2) / 2.
        /// </summary>
        public static double normcdf_erf(double x)
        {
            return 0.5 * erfc(-x / Math.Sqrt(2.0));
        }

        /// <summary>
        /// Inverse of the standard normal CDF by rational fits on a central and two tail regions
        /// (relative error about 1.2e-9). 0 and 1 give the infinities; outside [0, 1] gives NaN.
        /// </summary>
        public static double normcdfinv_sb(double p)
        {
            if (double.IsNaN(p) || p < 0.0 || p > 1.0) return double.NaN;
            if (p == 0.0) return double.NegativeInfinity;
            if (p == 1.0) return double.PositiveInfinity;
            const double plow = 0.02425;
            double q, r;
            if (p < plow)
            {
                q = Math.Sqrt(-2.0 * Math.Log(p));
                return Tail(q);
            }
            if (p > 1.0 - plow)
            {
                q = Math.Sqrt(-2.0 * Math.Log(1.0 - p));
                return -Tail(q);
            }
            q = p - 0.5;
            r = q * q;
            return (((((-3.969683028665376e+01 * r + 2.209460984245205e+02) * r - 2.759285104469687e+02) * r + 1.383577518672690e+02) * r - 3.066479806614716e+01) * r + 2.506628277459239e+00) * q
                   / (((((-5.447609879822406e+01 * r + 1.615858368580409e+02) * r - 1.556989798598866e+02) * r + 6.680131188771972e+01) * r - 1.328068155288572e+01) * r + 1.0);
        }

        static double Tail(double q)
        {
            return (((((-7.784894002430293e-03 * q - 3.223964580411365e-01) * q - 2.400758277161838e+00) * q - 2.549732539343734e+00) * q + 4.374664141464968e+00) * q + 2.938163982698783e+00)
                   / ((((7.784695709041462e-03 * q + 3.224671290700398e-01) * q + 2.445134137142996e+00) * q + 3.754408661907416e+00) * q + 1.0);
        }

        public static float normcdfinvf_sb(float p)
        {
            return (float)normcdfinv_sb(p);
        }

        /// <summary>
        /// The extended device routine has the same host form.
        /// </summary>
        public static double normcdfinv_sb_ex(double p)
        {
            return normcdfinv_sb(p);
        }
    }
}

namespace Licensing
{
    /// <summary>
    /// The type the device math quotations of LibDeviceEx are deserialized against.
    /// </summary>
    internal sealed class DeviceMathFunctions
    {
    }
}
