/*
 * Handles Gauß-Krüger coordinates by turning an easting/northing pair into latitude and longitude
 * with closed-form series. It reaches UTM by going through that latitude/longitude first. The UTM
 * step projects with a transverse Mercator series on the Bessel 1841 entry of GPSELLIPSE and a 6°
 * zone grid, using ArcLengthOfMeridian for the northing base. Inputs are read through `as` casts,
 * so the methods expect a GaußKruegerCoordinate.
 */
using System;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateSystems
{
    /// <summary>
    ///     Represents the GaußKrüger coordinate system.
    /// </summary>
    public class GaußKruegerCoordinateSystem : CoordinateSystem
    {
        /// <summary>
        ///     Converts a point to a UTM coordinate.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override UTMCoordinate ConvertToUTM(Coordinate point)
        {
            // The chain is GK to WGS84 via ConvertToWGS84 below, then a projection to UTM. A
            // non-GK point already fails in the first step.
            var wgs = ConvertToWGS84(point);
            return ConvertDecimalLatitudeLongitudeToUTM(wgs);
        }

        private static UTMCoordinate ConvertDecimalLatitudeLongitudeToUTM(WGS84Coordinate coordinate)
        {
            // Index 4 is the Bessel 1841 entry, and the polar axis is derived from its inverse
            // flattening.
            double equatorialAxis = GPSELLIPSE[4].EquatorialAxis;
            double polarAxis = GetPolarRadius(1 / GPSELLIPSE[4].InverseFlattening, equatorialAxis);
            double lat = coordinate.Latitude;
            double lon = coordinate.Longitude;

            // Zones are 6° wide and counted from -180°. For example, longitude 9 gives
            // floor(189/6)+1 = 32, and lon_0 below is then (31*6-180)+3 = 9°. No band overrides
            // are applied on this path.
            var zone = (int)(Math.Floor((lon + 180) / 6) + 1);
            double lat_radian = DegreeToRadian(lat);
            double lon_radian = DegreeToRadian(lon);
            double lon_0 = DegreeToRadian(((zone - 1) * 6 - 180) + 3);
            // e'² multiplied by cos²(latitude), the η² term of the series.
            double eta2 = (Math.Pow(equatorialAxis, 2) - Math.Pow(polarAxis, 2)) / Math.Pow(polarAxis, 2) * Math.Pow(Math.Cos(lat_radian), 2);
            // nu is the prime-vertical radius of curvature, written as a²/(b·sqrt(1+η²)).
            double nu = Math.Pow(equatorialAxis, 2) / (polarAxis * Math.Sqrt(1 + eta2));
            double tan = Math.Tan(lat_radian);
            double tan2 = tan * tan;

            double longitudeDifference = lon_radian - lon_0;
            // E1 to E5 are the polynomial factors of the higher-order terms: E2 and E4 feed the
            // easting, while E1, E3 and E5 feed the northing.
            double E1 = 5 - tan2 + 9 * eta2 + 4 * (eta2 * eta2);
            double E2 = 5 - 18 * tan2 + tan2 * tan2 + 14 * eta2 - 58 * tan2 * eta2;
            double E3 = 61 - 58 * tan2 + tan2 * tan2 + 270 * eta2 - 330 * tan2 * eta2;
            double E4 = 61 - 479 * tan2 + 179 * (tan2 * tan2) - tan2 * tan2 * tan2;
            double E5 = 1385 - 3111 * tan2 + 543 * (tan2 * tan2) - tan2 * tan2 * tan2;

            // Easting uses the odd powers of the longitude difference, and northing adds the even
            // powers to the meridian arc. Both values are still unscaled and have no false easting
            // yet.
            double shiftedEasting = (nu * Math.Cos(lat_radian) * longitudeDifference +
                                     (nu / 6.0 * Math.Pow(Math.Cos(lat_radian), 3) * (1 - tan2 + eta2) * Math.Pow(longitudeDifference, 3)) +
                                     nu / 120.0 * Math.Pow(Math.Cos(lat_radian), 5) * E2 * Math.Pow(longitudeDifference, 5) +
                                     nu / 5040.0 * Math.Pow(Math.Cos(lat_radian), 7) * E4 * Math.Pow(longitudeDifference, 7));

            double shiftedNorthing = (ArcLengthOfMeridian(lat_radian, equatorialAxis, polarAxis) +
                                      tan / 2.0 * nu * Math.Pow(Math.Cos(lat_radian), 2) * Math.Pow(longitudeDifference, 2) +
                                      tan / 24.0 * nu * Math.Pow(Math.Cos(lat_radian), 4) * E1 * Math.Pow(longitudeDifference, 4) +
                                      tan / 720.0 * nu * Math.Pow(Math.Cos(lat_radian), 6) * E3 * Math.Pow(longitudeDifference, 6) +
                                      tan / 40320.0 * nu * Math.Pow(Math.Cos(lat_radian), 8) * E5 * Math.Pow(longitudeDifference, 8));

            // The 0.9996 scale factor and the 500000 false easting are applied only here, so a
            // point on the central meridian gets an easting of exactly 500000.
            double easting = shiftedEasting * Coordinate.UTMScaleFactor + 500000.0;
            double northing = shiftedNorthing * Coordinate.UTMScaleFactor;
            // Southern latitudes produce a negative northing; adding 10000000 m gives the southern
            // false northing, and the negative zone marks it.
            if (northing < 0.0)
            {
                northing += 10000000.0;
                zone = -zone;
            }

            return new UTMCoordinate(easting, northing, zone);
        }

        /// <summary>
        /// Returns the meridian arc length from the equator to latitude phi (in radians), in the
        /// units of the axes, as a series in n = (a-b)/(a+b). A phi of 0 gives 0.
        /// </summary>
        private static double ArcLengthOfMeridian(double phi, double equatorialAxis, double polarAxis)
        {
            /* Precalculate n */
            double n = (equatorialAxis - polarAxis) / (equatorialAxis + polarAxis);

            /* Precalculate alpha */
            double alpha = ((equatorialAxis + polarAxis) / 2.0) * (1.0 + (Math.Pow(n, 2.0) / 4.0) + (Math.Pow(n, 4.0) / 64.0));

            /* Precalculate beta */
            double beta = (-3.0 * n / 2.0) + (9.0 * Math.Pow(n, 3.0) / 16.0) + (-3.0 * Math.Pow(n, 5.0) / 32.0);

            /* Precalculate gamma */
            double gamma = (15.0 * Math.Pow(n, 2.0) / 16.0) + (-15.0 * Math.Pow(n, 4.0) / 32.0);

            /* Precalculate delta */
            double delta = (-35.0 * Math.Pow(n, 3.0) / 48.0) + (105.0 * Math.Pow(n, 5.0) / 256.0);

            /* Precalculate epsilon */
            double epsilon = (315.0 * Math.Pow(n, 4.0) / 512.0);

            /* Now calculate the sum of the series and return */
            return alpha * (phi + (beta * Math.Sin(2.0 * phi))
                    + (gamma * Math.Sin(4.0 * phi))
                    + (delta * Math.Sin(6.0 * phi))
                    + (epsilon * Math.Sin(8.0 * phi)));
        }

        /// <summary>
        ///     Converts a point to a WGS84 coordinate.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override WGS84Coordinate ConvertToWGS84(Coordinate point)
        {
            // A point of any other type leaves gk null, and the next line then throws.
            var gk = point as GaußKruegerCoordinate;

            double easting = gk.Easting;
            double northing = gk.Northing;
            // Northing is divided by a fixed value, and a polynomial in its square yields a
            // latitude yt in seconds of arc; the next step divides it by 3600 before
            // DegreeToRadian.
            northing /= 10000855.7646;
            var g1sq = northing * northing;
            var yt = 325632.08677 * northing * ((((((5.62025E-06 * g1sq - 4.36398E-05) * g1sq + 2.29769830E-04) * g1sq - 1.13566119E-03) * g1sq + 4.24914906E-03) * g1sq - 8.31729565E-03) * g1sq + 1);

            yt = DegreeToRadian(yt / 3600);
            var l3 = 0.0067192188 * ((Math.Cos(yt)) * (Math.Cos(yt)));
            // The millions part of the easting is the strip number. Removing it and the 500000
            // offset leaves the distance from the strip's central meridian, which is then divided
            // by the same curvature-radius expression that DecLatLongToGaußKrueger uses. For
            // example, easting 3520000 gives strip 3 and an offset of 20000.
            var nd = ((easting) - (Math.Floor(easting / 1000000)) * 1000000 - 500000) / (6398786.849 / (Math.Sqrt(1 + l3)));

            var tan = Math.Tan(yt);
            var tan2 = tan * tan;
            var nd2 = nd * nd;

            var latitude = RadianToDegree(yt - (nd2 * tan * (1 + l3)) / 2 + nd2 * nd2 * tan * (5 + (3 * tan2) + (6 * l3) - (6 * l3 * tan2)) / 24);
            // Longitude adds strip*3 degrees back, so easting 3500000 makes nd 0 and returns
            // exactly 9° at any latitude, matching the z*1000000+500000 layout that
            // DecLatLongToGaußKrueger writes.
            var longitude = RadianToDegree(nd - nd2 * nd * (1 + 2 * tan2 + l3) / 6 + nd2 * nd2 * nd * (1 + 28 * tan2 + 24 * tan2 * tan2) / 120) / Math.Cos(yt) + Math.Floor(easting / 1000000) * 3;

            return new WGS84Coordinate(latitude, longitude);
        }

        /// <summary>
        ///     Converts a point to a GK coordinate.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override GaußKruegerCoordinate ConvertToGaußKrueger(Coordinate point)
        {
            // Returns the same object for a GK input; any other type gives null.
            return point as GaußKruegerCoordinate;
        }

    }
}
