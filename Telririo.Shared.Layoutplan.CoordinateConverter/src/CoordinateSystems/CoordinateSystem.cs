using System;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateSystems
{
    /// <summary>
    ///     Represents a coordinate system with all necessary conversion methods to convert between system.
    /// </summary>
    public abstract class CoordinateSystem
    {
        /// <summary>
        ///     The GPSELLIPSE array.
        /// </summary>
        public static GPSEllipse[] GPSELLIPSE =
        {
            new GPSEllipse(
            "Airy 1830",
            6377563.396,
            299.3249646),
            new GPSEllipse(
            "Airy 1830 Modified",
            6377340.189,
            299.3249646),
            new GPSEllipse(
            "Australian National",
            6378160,
            298.25),
            new GPSEllipse(
            "Bessel 1841 (Namibia)",
            6377483.865,
            299.1528128),
            new GPSEllipse(
            "Bessel 1841",
            6377397.155,
            299.1528128),
            new GPSEllipse(
            "Clarke 1866",
            6378206.4,
            294.9786982),
            new GPSEllipse(
            "Clarke 1880",
            6378249.145,
            293.465),
            new GPSEllipse(
            "Everest (India 1830)",
            6377276.345,
            300.8017),
            new GPSEllipse(
            "Everest (Sabah Sarawak)",
            6377298.556,
            300.8017),
            new GPSEllipse(
            "Everest (India 1956)",
            6377301.243,
            300.8017),
            new GPSEllipse(
            "Everest (Malaysia 1969)",
            6377295.664,
            300.8017),
            new GPSEllipse(
            "Everest (Malay & Sing)",
            6377304.063,
            300.8017),
            new GPSEllipse(
            "Everest (Pakistan)",
            6377309.613,
            300.8017),
            new GPSEllipse(
            "Modified Fischer 1960",
            6378155,
            298.3),
            new GPSEllipse(
            "Helmert 1906",
            6378200,
            298.3),
            new GPSEllipse(
            "Hough 1960",
            6378270,
            297),
            new GPSEllipse(
            "Indonesian 1974",
            6378160,
            298.247),
            new GPSEllipse(
            "International 1924",
            6378388,
            297),
            new GPSEllipse(
            "Krassovsky 1940",
            6378245,
            298.3),
            new GPSEllipse(
            "GRS67",
            6378160,
            6356774.516),
            new GPSEllipse(
            "GRS75",
            6378140,
            6356755.288),
            new GPSEllipse(
            "GRS80",
            6378137,
            298.257222101),
            new GPSEllipse(
            "S. American 1969",
            6378160,
            298.25),
            new GPSEllipse(
            "WGS60",
            6378165,
            298.3),
            new GPSEllipse(
            "WGS66",
            6378145,
            298.25),
            new GPSEllipse(
            "WGS72",
            6378135,
            298.26),
            new GPSEllipse(
            "WGS84",
            6378137,
            298.2572229328697)
        };

        /// <summary>
        ///     Converts a coordinate to a UTM coordinate.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public abstract UTMCoordinate ConvertToUTM(Coordinate coordinate);

        /// <summary>
        ///     Converts a coordinate to a WGS84 coordinate.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public abstract WGS84Coordinate ConvertToWGS84(Coordinate coordinate);

        /// <summary>
        ///     Converts a coordinate to a GK coordinate.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public abstract GaußKruegerCoordinate ConvertToGaußKrueger(Coordinate coordinate);

        /// <summary>
        /// Calculates the polar radius of an ellipse.
        /// </summary>
        /// <param name="flattening"></param>
        /// <param name="equatorialRadius"></param>
        /// <returns></returns>
        public static double GetPolarRadius(double flattening, double equatorialRadius)
        {
            // Polar radius b = a(1 - f); for WGS84, 6378137 * (1 - 1/298.257...) is about
            // 6356752.3 m.
            return equatorialRadius - equatorialRadius * flattening;
        }

        /// <summary>
        /// Calculates the first numeric eccentricity.
        /// </summary>
        /// <param name="equatorialRadius"></param>
        /// <param name="polarRadius"></param>
        /// <returns></returns>
        public static double GetFirstNumericEccentricity(double equatorialRadius, double polarRadius)
        {
            // e = sqrt(a² - b²) / a; a perfect sphere (a equals b) gives zero.
            return Math.Sqrt(Math.Pow(equatorialRadius, 2) - Math.Pow(polarRadius, 2)) / equatorialRadius;
        }

        /// <summary>
        ///     Converts a degree value to a radian value.
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        public static double DegreeToRadian(double degree)
        {
            return degree * (Math.PI / 180);
        }

        /// <summary>
        ///     Converts a radian value to a degree value.
        /// </summary>
        /// <param name="radian"></param>
        /// <returns></returns>
        public static double RadianToDegree(double radian)
        {
            return radian * (180 / Math.PI);
        }

        /// <summary>
        ///     Represents a struct for a WGS84 ellipse description.
        /// </summary>
        public struct GPSEllipse
        {
            /// <summary>
            /// Indexes into GPSELLIPSE are hard-coded elsewhere (4 for Bessel 1841, 26 for WGS84),
            /// so inserting or reordering entries changes which ellipsoid the converters use.
            /// </summary>
            internal string Name;
            internal double EquatorialAxis;
            /// <summary>
            /// Most entries hold an inverse flattening, but GRS67 and GRS75 hold a polar axis
            /// length in metres here, so this field cannot be used as 1/f for those two.
            /// </summary>
            internal double InverseFlattening;

            internal GPSEllipse(string name, double equatorialAxis, double inverseFlattening)
            {
                Name = name;
                EquatorialAxis = equatorialAxis;
                InverseFlattening = inverseFlattening;
            }
        }
    }
}
