/*
 * Converts UTM coordinates in two ways. To reach latitude/longitude it uses the WGS84 entry of
 * GPSELLIPSE, inverting the meridian arc iteratively and then applying inverse transverse Mercator
 * terms. To reach Gauß-Krüger it uses a separate inverse series on the Bessel 1841 entry, followed
 * by WGS84CoordinateSystem's GK projection. The zone sign carries the hemisphere: a negative zone
 * means the 10000000 false northing was added and must be removed first.
 */
using System;
using com.telririo.datamodel.ger;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateSystems
{
    /// <summary>
    ///     Represents the UTM coordinate system.
    /// </summary>
    public class UTMCoordinateSystem : CoordinateSystem
    {
        /// <summary>
        ///     Converts a point to a UTM coordinate.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override UTMCoordinate ConvertToUTM(Coordinate point)
        {
            // Returns the same object when it is a UTMCoordinate, otherwise null.
            return point as UTMCoordinate;
        }

        /// <summary>
        ///     Converts a point to a WGS84 coordinate.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override WGS84Coordinate ConvertToWGS84(Coordinate point)
        {
            // A non-UTM point makes utm null, and the field reads then throw.
            var utm = point as UTMCoordinate;
            double UTMNorthing = utm.Northing;
            double UTMEasting = utm.Easting;
            var zone = utm.Zone;
            // Only the false easting is removed here. The easting stays multiplied by the scale
            // factor, which is why the terms below divide by powers of UTMScaleFactor.
            UTMEasting -= 500000;
            if (zone < 0)
                UTMNorthing -= 10000000;

            UTMNorthing /= Coordinate.UTMScaleFactor;
            // Index 26 is the WGS84 entry.
            double equatorialAxis = GPSELLIPSE[26].EquatorialAxis;
            double inverseFlattening = GPSELLIPSE[26].InverseFlattening;

            // The polar semi-axis b = a(1 - 1/invF); ecc2 and eccp2 are built on it.
            double polarAxis = equatorialAxis * (inverseFlattening - 1) / inverseFlattening;
            // ecc2 is the first eccentricity squared and eccp2 the second eccentricity squared,
            // both built on the derived polar axis.
            double ecc2 = (equatorialAxis * equatorialAxis - polarAxis * polarAxis) / (equatorialAxis * equatorialAxis);
            double eccp2 = (equatorialAxis * equatorialAxis - polarAxis * polarAxis) / (polarAxis * polarAxis);

            double n = (equatorialAxis - polarAxis) / (equatorialAxis + polarAxis);

            // alfa to epsilon are the coefficients of the meridian arc series in n. Inside the
            // loop they are used with alternating signs to give the arc length Sphi for a trial
            // latitude.
            double alfa = equatorialAxis * (1.0 - n + (5.0 * (n * n - n * n * n) / 4.0) + (81.0 * (n * n * n * n - n * n * n * n * n) / 64.0));
            double beta = 3.0 * equatorialAxis * (n - n * n + (7.0 * (n * n * n - n * n * n * n) / 8.0) + (55.0 * (n * n * n * n * n) / 64.0)) / 2.0;
            double gamma = 15.0 * equatorialAxis * (n * n - n * n * n + (3.0 * (n * n * n * n - n * n * n * n * n) / 4.0)) / 16.0;
            double delta = 35.0 * equatorialAxis * (n * n * n - n * n * n * n + (11.0 * (n * n * n * n * n) / 16.0)) / 48.0;
            double epsilon = 315.0 * equatorialAxis * (n * n * n * n - n * n * n * n * n) / 512.0;

            // The first guess treats the arc as circular: the northing is divided by the
            // meridional radius at the equator, a(1-e²).
            double UTMphi = UTMNorthing / MeridionalRadius(equatorialAxis, ecc2, 0.0);
            double meridionalRadius = MeridionalRadius(equatorialAxis, ecc2, UTMphi);
            int i;
            // Five Newton-style steps toward the latitude whose arc length matches the northing;
            // the divisor meridionalRadius stays fixed at the first guess.
            for (i = 0; i < 5; i++)
            {
                double Sphi = alfa * UTMphi - beta * Math.Sin(2.0 * UTMphi) + gamma * Math.Sin(4.0 * UTMphi) - delta * Math.Sin(6.0 * UTMphi) + epsilon * Math.Sin(8.0 * UTMphi);
                UTMphi += (UTMNorthing - Sphi) / meridionalRadius;
            }
            // B is the prime-vertical radius at the converged latitude, T is the tangent of that
            // latitude, and chi2 is e'²cos².
            double B = equatorialAxis / Math.Sqrt(1.0 - ecc2 * (Math.Sin(UTMphi) * Math.Sin(UTMphi)));
            double cos = Math.Cos(UTMphi);
            double T = Math.Sin(UTMphi) / Math.Cos(UTMphi);
            double chi2 = eccp2 * (cos * cos);
            // Sphi2 and D7 are the second- and fourth-order latitude corrections. They reuse
            // meridionalRadius from the first guess, not a value recomputed at UTMphi.
            double Sphi2 = T / (2.0 * meridionalRadius * B * (Coordinate.UTMScaleFactor * Coordinate.UTMScaleFactor));
            double D7 = T * (5.0 + (3.0 * (T * T)) + chi2 - (4.0 * (chi2 * chi2)) - (9.0 * (T * T) * chi2)) / (24.0 * meridionalRadius * (B * B * B) *
                (Coordinate.UTMScaleFactor * Coordinate.UTMScaleFactor * Coordinate.UTMScaleFactor * Coordinate.UTMScaleFactor));

            // On the central meridian the easting offset is 0, so both correction terms vanish and
            // the latitude is exactly the iterated UTMphi.
            double latitudeOut = (UTMphi) - UTMEasting * UTMEasting * Sphi2 + UTMEasting * UTMEasting * UTMEasting * UTMEasting * D7;

            double D6 = (1.0 + (2.0 * (T * T)) + chi2) / (6.0 * (B * B * B) * cos * (Coordinate.UTMScaleFactor * Coordinate.UTMScaleFactor * Coordinate.UTMScaleFactor));
            // The longitude offset from the central meridian, in radians, uses the first and third
            // powers of the easting offset.
            double longitudeOutOffsetFromCentralMeridian = UTMEasting * 1.0 / (B * cos * Coordinate.UTMScaleFactor) - (UTMEasting * UTMEasting * UTMEasting) *
                                                                 D6;

            // The central meridian of the zone is |zone|*6-183 degrees, e.g. zone 32 or -32 gives 9°.
            double longitudeOut = DegreeToRadian(Math.Abs(zone) * 6.0 - 183.0) + longitudeOutOffsetFromCentralMeridian;

            // Both values are converted from radians to degrees.
            return new WGS84Coordinate(RadianToDegree(latitudeOut), RadianToDegree(longitudeOut));
        }

        /// <summary>
        /// Computes the meridional radius a(1-es)/(1-es·sin²φ)^(3/2) for squared eccentricity es at
        /// latitude sphi in radians. At sphi 0 it is a(1-es).
        /// </summary>
        private double MeridionalRadius(double a, double es, double sphi)
        {

            double sinLat = Math.Sin(sphi);
            double temp = Math.Sqrt(1.0 - es * (sinLat * sinLat));
            return (a * (1.0 - es) / (temp * temp * temp));

        }

        /// <summary>
        ///     Converts a point to a GK coordinate.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override GaußKruegerCoordinate ConvertToGaußKrueger(Coordinate point)
        {
            var utm = point as UTMCoordinate;
            double utmE = utm.Easting;
            double utmN = utm.Northing;
            // Unlike ConvertToWGS84, this path divides both easting and northing by the scale
            // factor before the series, and removes the false northing for negative zones.
            utmE -= 500000;
            utmE /= Coordinate.UTMScaleFactor;
            if (utm.Zone < 0)
                utmN -= 10000000;
            utmN /= Coordinate.UTMScaleFactor;
            // Computes the central meridian in radians; for example, zone 32 or -32 gives -183+192
            // = 9°.
            double centralMeridian = DegreeToRadian(-183 + Math.Abs(utm.Zone) * 6);
            // MapXYToLatLon works on the Bessel 1841 entry, while ConvertToWGS84 uses the WGS84
            // entry, so the two paths use different ellipsoids.
            var coord = MapXYToLatLon(utmE, utmN, centralMeridian);

            // The factory returns a new WGS84CoordinateSystem, whose ConvertToGaußKrueger projects
            // the intermediate latitude/longitude to rounded GK values.
            var converter = CoordinateSystemFactory.GetCoordinateSystem(KoordinatenSystemType.WGS84);
            return converter.ConvertToGaußKrueger(coord);
        }

        /// <summary>
        /// x is the unscaled distance east of the central meridian, y is the unscaled northing, and
        /// lambda0 is the central meridian in radians. The result is returned in degrees.
        /// </summary>
        private WGS84Coordinate MapXYToLatLon(double x, double y, double lambda0)
        {
            double equatorialAxis = GPSELLIPSE[4].EquatorialAxis;
            double polarAxis = GetPolarRadius(1 / GPSELLIPSE[4].InverseFlattening, equatorialAxis);
            // phif is the footpoint latitude for the northing, and Nf below is the prime-vertical
            // radius at that latitude.
            double phif = FootpointLatitude(y);
            double ep2 = (Math.Pow(equatorialAxis, 2) - Math.Pow(polarAxis, 2)) / Math.Pow(polarAxis, 2);
            double cf = Math.Cos(phif);
            double nuf2 = ep2 * Math.Pow(cf, 2);
            double Nf = Math.Pow(equatorialAxis, 2) / (polarAxis * Math.Sqrt(1 + nuf2));
            // Nfpow is multiplied by Nf before each next fraction, so xKfrac holds K! times Nf to
            // the K-th power in its denominator, with cf for odd K and tf in the numerator for
            // even K.
            double Nfpow = Nf;

            double tf = Math.Tan(phif);
            double tf2 = tf * tf;
            double tf4 = tf2 * tf2;

            double x1frac = 1 / (Nfpow * cf);
            Nfpow *= Nf;
            double x2frac = tf / (2 * Nfpow);
            Nfpow *= Nf;
            double x3frac = 1 / (6 * Nfpow * cf);
            Nfpow *= Nf;
            double x4frac = tf / (24 * Nfpow);
            Nfpow *= Nf;
            double x5frac = 1 / (120 * Nfpow * cf);
            Nfpow *= Nf;
            double x6frac = tf / (720 * Nfpow);
            Nfpow *= Nf;
            double x7frac = 1 / (5040 * Nfpow * cf);
            Nfpow *= Nf;
            double x8frac = tf / (40320 * Nfpow);

            // Each xKpoly pairs with its xKfrac: the even orders build the latitude correction and
            // the odd orders build the longitude offset.
            double x2poly = -1 - nuf2;

            double x3poly = -1 - 2 * tf2 - nuf2;

            double x4poly = 5 + 3 * tf2 + 6 * nuf2 - 6 * tf2 * nuf2 - 3 * (nuf2 * nuf2) - 9 * tf2 * (nuf2 * nuf2);

            double x5poly = 5 + 28 * tf2 + 24 * tf4 + 6 * nuf2 + 8 * tf2 * nuf2;

            double x6poly = -61 - 90 * tf2 - 45 * tf4 - 107 * nuf2 + 162 * tf2 * nuf2;

            double x7poly = -61 - 662 * tf2 - 1320 * tf4 - 720 * (tf4 * tf2);

            double x8poly = 1385 + 3633 * tf2 + 4095 * tf4 + 1575 * (tf4 * tf2);
            // At x 0, every correction term drops out, so the latitude equals phif and the
            // longitude equals lambda0.
            double latitude = phif + x2frac * x2poly * (x * x) + x4frac * x4poly * Math.Pow(x, 4) + x6frac * x6poly * Math.Pow(x, 6) +
                              x8frac * x8poly * Math.Pow(x, 8);
            double longitude = lambda0 + x1frac * x + x3frac * x3poly * Math.Pow(x, 3) + x5frac * x5poly * Math.Pow(x, 5) + x7frac * x7poly *
                               Math.Pow(x, 7);
            double latitudeInDegrees = RadianToDegree(latitude);
            longitude = RadianToDegree(longitude);
            return new WGS84Coordinate(latitudeInDegrees, longitude);
        }

        /// <summary>
        /// Turns a northing into a footpoint latitude. Dividing by alfa gives the rectifying
        /// latitude, and a sine series in n then corrects it. The Bessel 1841 ellipsoid values are
        /// recomputed on each call.
        /// </summary>
        private double FootpointLatitude(double y)
        {
            double equatorialAxis = GPSELLIPSE[4].EquatorialAxis;
            double polarAxis = GetPolarRadius(1 / GPSELLIPSE[4].InverseFlattening, equatorialAxis);
            double n = (equatorialAxis - polarAxis) / (equatorialAxis + polarAxis);
            double alfa = ((equatorialAxis + polarAxis) / 2.0) * (1 + (Math.Pow(n, 2.0) / 4) + (Math.Pow(n, 4.0) / 64));
            y /= alfa;
            double beta = (3.0 * n / 2.0) + (-27.0 * Math.Pow(n, 3.0) / 32.0) + (269.0 * Math.Pow(n, 5.0) / 512.0);
            double gamma = (21.0 * Math.Pow(n, 2.0) / 16.0) + (-55.0 * Math.Pow(n, 4.0) / 32.0);
            double delta = (151.0 * Math.Pow(n, 3.0) / 96.0) + (-417.0 * Math.Pow(n, 5.0) / 128.0);
            double epsilon = (1097.0 * Math.Pow(n, 4.0) / 512.0);

            return y + (beta * Math.Sin(2.0 * y)) + (gamma * Math.Sin(4.0 * y)) + (delta * Math.Sin(6.0 * y)) +
                   (epsilon * Math.Sin(8.0 * y));
        }
    }
}
