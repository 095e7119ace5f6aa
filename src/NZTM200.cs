/*
 * Converts New Zealand Transverse Mercator easting and northing in metres into latitude and
 * longitude by an inverse transverse Mercator series. Ellipsoid and projection constants feed
 * static derived values, `initialise` stores the meridian distance of the origin latitude, and
 * `ConvertNZTM` writes the result into static fields that the `Latitude` and `Longitude`
 * properties read back. Results are in radians.
 */
using System;

namespace Bat_Search_Play
{
    public class NZTM200
    {

       #region Class variables
        const double NZTM_A = 6378137.000;
        const double NZTM_RF = 298.257222101;
        const double NZTM_CM = 173.000;
        const double NZTM_OLAT = 0.000;
        const double NZTM_SF = 0.9996;

        const double NZTM_FE = 1600000.000;
        const double NZTM_FN = 10000000.000;

        const double rad2deg = 180.0 / (Math.PI);

        public bool initiallized = false;

        /// <summary>
        /// These fields are static, so every instance shares them. Each conversion overwrites the
        /// one result for all instances. e2 is the first eccentricity squared, derived from the
        /// flattening.
        /// </summary>
        private static double meridian = (Math.PI) * (NZTM_CM / 180.0), scalef = NZTM_SF,
       orglat = (Math.PI) * (NZTM_OLAT / 180.0), falsee = NZTM_FE, falsen = NZTM_FN, utom = 1.0,
       f = 1.0 / NZTM_RF, a = NZTM_A, e2 = 2 * f - f * f, ep2 = e2 / (1.0 - e2), om, ConvertedLat, ConvertedLon;

        #endregion

        #region Public Methods
        public void initialise()
        {
            // With the origin latitude at 0, meridian_arc returns 0, so om is 0 here.
            om = meridian_arc(orglat);

            initiallized = true;
        }

        public double Latitude
        {
            get { return ConvertedLat; }
        }
        public double Longitude
        {
            get { return ConvertedLon; }
        }

        /// <summary>
        /// Results come back only through Latitude and Longitude, so read both before the next
        /// call.
        /// </summary>
        public void ConvertNZTM(double E, double N)
        {
            tm_geod(E, N);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Gives the meridian arc length in metres from the equator to latitude lt, in radians, as
        /// a sine series in e2.
        /// </summary>
        private static double meridian_arc(double lt)
        {
            double e2sq = e2 * e2, e2cu = e2sq * e2;
            double c0 = 1.0 - e2 * 0.25 - e2sq * 3.0 / 64.0 - e2cu * 5.0 / 256.0;
            double c1 = 0.375 * (e2 + e2sq * 0.25 + e2cu * 15.0 / 128.0);
            double c2 = 0.05859375 * (e2sq + e2cu * 0.75);
            double c3 = e2cu * 35.0 / 3072.0;
            return a * (c0 * lt - c1 * Math.Sin(2 * lt) + c2 * Math.Sin(4 * lt) - c3 * Math.Sin(6 * lt));
        }

        /// <summary>
        /// Inverts meridian_arc. It starts from m / c1 and then corrects by a sine series in fn,
        /// giving the foot-point latitude whose arc length is m.
        /// </summary>
        private static double foot_point_lat(double m)
        {
            double fn = f / (2.0 - f), fn2 = fn * fn, fn3 = fn2 * fn, fn4 = fn2 * fn2;
            double c1 = a * (1.0 - fn) * (1.0 - fn2) * (1.0 + 2.25 * fn2 + 225.0 * fn4 / 64.0);
            double lt = m / c1;

            return lt + (3.0 * fn * 0.5 - 27.0 * fn3 / 32.0) * Math.Sin(2.0 * lt)
   + (21.0 * fn2 / 16.0 - 55.0 * fn4 / 32.0) * Math.Sin(4.0 * lt)
   + (151.0 * fn3 / 96.0) * Math.Sin(6.0 * lt)
   + (1097.0 * fn4 / 512.0) * Math.Sin(8.0 * lt);
        }

        private static void tm_geod(double ce, double cn)
        {

            double k_fn = falsen;
            double k_fe = falsee;
            double k0 = scalef;

            double m0 = meridian;

            // For example, N = 5,000,000 gives (5,000,000 − 10,000,000) / 0.9996 ≈ −5,002,001 m,
            // which lies south of the equator.
            double nn = (cn - k_fn) * utom / k0 + om;
            double lat = foot_point_lat(nn);
            double s = Math.Sin(lat);
            double c = Math.Cos(lat);
            double ss = 1.0 - (e2 * s * s);
            double v = a / Math.Sqrt(ss);
            double r = v * (1.0 - e2) / ss;
            double dv = v / r;
            double de = (ce - k_fe) * utom;
            // y is the easting offset from the 1,600,000 m false easting, scaled by the
            // prime-vertical radius v and k0.
            double y = de / (v * k0);
            double yy = y * y;
            double sc = s / c;
            double rsc = sc * sc;
            double rscsq = rsc * rsc;

            double lat_corr, f1 = 0.5, f2, f3, f4;
            f2 = ((-4.0 * dv + 9.0 * (1.0 - rsc)) * dv + 12.0 * rsc) / 24.0;
            f3 = ((((8.0 * (11.0 - 24.0 * rsc) * dv - 12.0 * (21.0 - 71.0 * rsc)) * dv
   + 15.0 * ((15.0 * rsc - 98.0) * rsc + 15.0)) * dv + 180.0 * ((-3.0 * rsc + 5.0) * rsc)) * dv
   + 360.0 * rscsq) / 720.0;
            f4 = (((1575.0 * rsc + 4095.0) * rsc + 3633.0) * rsc + 1385.0) / 40320.0;
            lat_corr = (sc * y * de / (k0 * r)) * (((f4 * yy - f3) * yy + f2) * yy - f1);
            ConvertedLat = lat + lat_corr;

            double lon_corr, g1 = 1.0, g2, g3, g4;
            g2 = (dv + 2.0 * rsc) / 6.0;
            g3 = (((-4.0 * (1.0 - 6.0 * rsc) * dv + (9.0 - 68.0 * rsc)) * dv
   + 72.0 * rsc) * dv + 24.0 * rscsq) / 120.0;
            g4 = (((720.0 * rsc + 1320.0) * rsc + 662.0) * rsc + 61.0) / 5040.0;
            lon_corr = (y / c) * (((g4 * yy - g3) * yy + g2) * yy - g1);
            // Since lon_corr is about −y/c, points east of the false easting get longitudes
            // greater than the central meridian of 173°.
            ConvertedLon = m0 - lon_corr;
        }

        #endregion
    }
}
