/*
 * Projects latitude/longitude in degrees to Gauß-Krüger with fixed-constant series on 3° strips.
 * It also projects to UTM with a transverse Mercator series on the WGS84 entry of GPSELLIPSE,
 * including zone overrides for certain northern latitude bands. Both projections return null for
 * non-WGS84 input instead of throwing. AddOffset shifts a point on a sphere whose radius equals
 * the WGS84 equatorial axis.
 */
using System;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateSystems
{
    /// <summary>
    ///     Represents the WGS84 coordinate system.
    /// </summary>
    public class WGS84CoordinateSystem : CoordinateSystem
    {
        /// <summary>
        /// Converts a WGS84 coordinate to a <see cref="GaußKruegerCoordinate"/>.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override GaußKruegerCoordinate ConvertToGaußKrueger(Coordinate point)
        {
            var wgs = point as WGS84Coordinate;
            // Unlike the GK and UTM systems, whose conversions throw on a wrong type, this returns
            // null.
            if (wgs != null)
                return DecLatLongToGaußKrueger(wgs);

            return null;
        }

        /// <summary>
        /// Converts a <see cref="WGS84Coordinate"/> to a <see cref="GaußKruegerCoordinate"/>.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public static GaußKruegerCoordinate DecLatLongToGaußKrueger(WGS84Coordinate coordinate)
        {
            double latitude = coordinate.Latitude;
            double longitude = coordinate.Longitude;

            // Gauss-Krüger strips are 3° wide; z counts them so z*3 is the nearest central meridian,
            // e.g. 10° gives 3 and 9°, 11.5° gives 4 and 12°.
            int z = (int)Math.Floor(longitude / 3 + 0.5);
            // latitudeRadian feeds the trigonometric terms; the first term of xb multiplies the
            // latitude in degrees, while the sine terms use the radian value.
            double latitudeRadian = latitude / 57.29577951308232;
            double xb = 111120.61962 * latitude - 15988.63853 * Math.Sin(2 * latitudeRadian) + 16.72995 * Math.Sin(4 * latitudeRadian) - 0.02178 * Math.Sin(6 * latitudeRadian) + 0.00003 * Math.Sin(8 * latitudeRadian);
            // l2 and radiusOfCurvature use the same constants as
            // GaußKruegerCoordinateSystem.ConvertToWGS84, so both directions share one curvature
            // model.
            double l1 = Math.Cos(latitudeRadian);
            double l2 = 0.0067192188 * (l1 * l1);
            double radiusOfCurvature = 6398786.849 / (Math.Sqrt(1 + l2));
            double tan = Math.Tan(latitudeRadian);

            // d is the longitude distance to the strip's central meridian in degrees, at most 1.5
            // either way. f scales it by cos(latitude) and by the same divisor used for
            // latitudeRadian.
            double d = longitude - (z * 3);
            double f = (l1 * d) / 57.29577951308232;
            // yb adds the f² and f⁴ terms to the arc xb and becomes the northing.
            double yb = xb + (f * f * tan * radiusOfCurvature / 2) + (f * f * f * f * tan * radiusOfCurvature * (5 - tan * tan + 9 * l2)) / 24;
            // The easting adds z*1000000 + 500000, so the millions digit stores the strip. For
            // example, latitude 50 and longitude 9 give z 3, d 0 and an easting of exactly
            // 3500000.
            double x = Math.Round(f * radiusOfCurvature + f * f * f * radiusOfCurvature * (1 - tan * tan + l2) / 6 + f * f * f * f * f * radiusOfCurvature * (5 - 18 * tan * tan + tan * tan * tan * tan) / 120 + z * 1000000 + 500000);

            // Both outputs use Math.Round's default midpoint-to-even rule, so GK results come out
            // in whole units.
            var y = Math.Round(yb);

            return new GaußKruegerCoordinate(x, y);
        }

        /// <summary>
        ///     Converts a WGS84 coordinate to a <see cref="WGS84Coordinate" />.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override WGS84Coordinate ConvertToWGS84(Coordinate point)
        {
            // Returns the same object for WGS84 input, otherwise null.
            return point as WGS84Coordinate;
        }

        /// <summary>
        /// Converts a WGS84 coordinate to a <see cref="UTMCoordinate"/>.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override UTMCoordinate ConvertToUTM(Coordinate point)
        {
            var wgsCoordinate = point as WGS84Coordinate;
            if (wgsCoordinate != null)
            {
                double lat = wgsCoordinate.Latitude;
                double lon = wgsCoordinate.Longitude;
                // Index 26 is the WGS84 entry, and ecc is the first eccentricity computed from its
                // derived polar axis.
                double equatorialAxis = GPSELLIPSE[26].EquatorialAxis;
                double polarAxis = GetPolarRadius(1 / GPSELLIPSE[26].InverseFlattening, equatorialAxis);
                double ecc = GetFirstNumericEccentricity(equatorialAxis, polarAxis);
                double eccSquared = ecc * ecc;
                // The int cast truncates, which matches floor for longitudes from -180 upward. For
                // example, 9 gives 189/6 = 31.5, truncated to 31, so zone 32.
                var zone = (int)((lon + 180) / 6) + 1;
                // Band overrides: latitudes 56 to 64 with longitudes 3 to 12 use zone 32, and
                // latitudes 72 to 84 map to zones 31, 33, 35 or 37 by longitude.
                if(lat >= 56.0 && lat < 64.0 && lon >= 3.0 && lon < 12.0)
                {
                    zone = 32;
                }
                if(lat >= 72.0 && lat < 84.0)
                {
                    if(lon >= 0.0 && lon < 9.0)
                         zone = 31;
                    else if(lon >= 9.0 && lon < 21.0)
                        zone = 33;
                    else if(lon >= 21.0 && lon < 33.0)
                        zone = 35;
                    else if(lon >= 33.0 && lon < 42.0)
                        zone = 37;
                }
                // The central meridian follows the possibly overridden zone. For latitude 60 and
                // longitude 4, the computed zone 31 is set to 32, so lon_0 becomes 9° and diff
                // comes out negative.
                double lon_0 = DegreeToRadian((zone - 1) * 6 - 180 + 3);
                double latRadian = DegreeToRadian(lat);

                // N is the prime-vertical radius, T is tan, C is tan², C1 is e'²cos², and diff is
                // the longitude difference times cos(latitude).
                double N = equatorialAxis / Math.Sqrt(1 - eccSquared * Math.Sin(latRadian) * Math.Sin(latRadian));
                double T = Math.Tan(latRadian);
                double C = Math.Tan(latRadian) * Math.Tan(latRadian);
                double C1 = eccSquared / (1 - eccSquared) * Math.Cos(latRadian) *
                               Math.Cos(latRadian);
                double diff = Math.Cos(latRadian) *
                                 (DegreeToRadian(lon) -
                                  lon_0);
                // M is the meridian arc length from the equator, written as a series in powers of
                // the eccentricity.
                double M =
                    equatorialAxis *
                    ((1 - eccSquared / 4 - 3 * Math.Pow(ecc, 4) / 64 - 5 * Math.Pow(eccSquared, 3) / 256) * latRadian -
                     (3 * eccSquared / 8 + 3 * Math.Pow(ecc, 4) / 32 + 45 * Math.Pow(eccSquared, 3) / 1024) *
                     Math.Sin(2 * latRadian) + (15 * Math.Pow(ecc, 4) / 256 + 45 * Math.Pow(eccSquared, 3) / 1024) *
                     Math.Sin(4 * latRadian) - (35 * Math.Pow(eccSquared, 3) / 3072) * Math.Sin(6 * latRadian));
                double shiftedEasting = N * (diff + (1 - C + C1) * Math.Pow(diff, 3) / 6 +
                                            (5 - 18 * C + Math.Pow(T, 4) + 72 * C1 - 58 * eccSquared / (1 - eccSquared)) * Math.Pow(diff, 5) / 120);
                // The easting is scaled by 0.9996 and then offset by 500000, so a point on the
                // central meridian gets exactly 500000.
                shiftedEasting *= Coordinate.UTMScaleFactor;
                shiftedEasting += 500000.0;
                double shiftedNorthing = M + N * T * (diff * diff / 2 +
                                                      (5 - C + 9 * C1 + 4 * C1 * C1) * Math.Pow(diff, 4) / 24 +
                                                      (61 - 58 * C + Math.Pow(T, 4) + 600 * C1 - 330 * eccSquared / (1 - eccSquared)) * Math.Pow(diff, 6) / 720);

                shiftedNorthing *= Coordinate.UTMScaleFactor;
                // Southern hemisphere gets the 10000000 m false northing and a negative zone, which
                // ConvertToWGS84 reads to undo it.
                if (lat < 0)
                {
                    shiftedNorthing += 10000000;
                    zone = -zone;
                }
                return new UTMCoordinate(shiftedEasting, shiftedNorthing, zone);
            }
            return null;
        }

        /// <summary>
        /// Adds a x- and y-Offset to a WGS84-Coordinate
        /// </summary>
        /// <param name="coord"></param>
        /// <param name="xOffset"></param>
        /// <param name="yOffset"></param>
        /// <returns></returns>
        public WGS84Coordinate AddOffset(WGS84Coordinate coord, int xOffset, int yOffset)
        {
            // yOffset is divided by 6378137.0, the WGS84 equatorial axis in GPSELLIPSE, and
            // multiplied by a fixed factor to shift the latitude.
            double topLatitude = coord.Latitude + 57.29577951308232 * (yOffset / 6378137.0);
            // The longitude shift is also divided by cos(latitude), so the same xOffset spans more
            // degrees nearer the poles. At latitude 60, cos is 0.5 and the shift doubles.
            double topLongitude = coord.Longitude + 57.29577951308232 * (xOffset / 6378137.0) / System.Math.Cos(DegreeToRadian(coord.Latitude));
            return new WGS84Coordinate(topLatitude, topLongitude);
        }
    }
}
