namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateSystems
{
    /// <summary>
    ///     Represents a base coordinate.
    /// </summary>
    public class Coordinate
    {
        /// <summary>
        ///     The UTM scale factor constant.
        /// </summary>
        public const double UTMScaleFactor = 0.9996;
    }
    /// <summary>
    ///     Represents a WGS84 GPS coordinat.
    /// </summary>
    public class WGS84Coordinate : Coordinate
    {
        /// <summary>
        ///     The latitude.
        /// </summary>
        public double Latitude;

        /// <summary>
        ///     The longitude.
        /// </summary>
        public double Longitude;

        /// <summary>
        ///     The <see cref="WGS84Coordinate" /> constructor.
        /// </summary>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        public WGS84Coordinate(double latitude, double longitude)
        {
            // Fields are public and unvalidated, so a coordinate may hold out-of-range degrees;
            // the converters use the values as given.
            Latitude = latitude;
            Longitude = longitude;
        }
    }
    /// <summary>
    ///     Represents a UTM coordinate.
    /// </summary>
    public class UTMCoordinate : Coordinate
    {
        /// <summary>
        ///     The easting.
        /// </summary>
        public double Easting;

        /// <summary>
        ///     The northing.
        /// </summary>
        public double Northing;

        /// <summary>
        ///     The zone.
        /// </summary>
        public int Zone;

        /// <summary>
        ///     The <see cref="UTMCoordinate" /> constructor.
        /// </summary>
        /// <param name="easting"></param>
        /// <param name="northing"></param>
        /// <param name="zone"></param>
        public UTMCoordinate(double easting, double northing, int zone)
        {
            // Easting and northing are in metres with no false-origin removal; the converters
            // subtract 500000 from easting themselves.
            Easting = easting;
            Northing = northing;
            // Converters treat a negative zone as southern hemisphere and remove the 10000000
            // false northing; zero or positive means north.
            Zone = zone;
        }
    }
    /// <summary>
    ///     Represents a GaußKrueger coordinate.
    /// </summary>
    public class GaußKruegerCoordinate : Coordinate
    {
        /// <summary>
        ///     The easting.
        /// </summary>
        public double Easting;

        /// <summary>
        ///     The northing.
        /// </summary>
        public double Northing;

        /// <summary>
        ///     The <see cref="GaußKruegerCoordinate" /> constructor.
        /// </summary>
        /// <param name="easting"></param>
        /// <param name="northing"></param>
        public GaußKruegerCoordinate(double easting, double northing)
        {
            // Easting carries the strip number in its millions digit, which the Gauss-Krüger to
            // WGS84 conversion reads back out.
            Easting = easting;
            Northing = northing;
        }
    }
}
