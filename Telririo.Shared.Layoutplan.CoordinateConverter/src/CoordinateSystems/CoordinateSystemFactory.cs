/*
 * Maps a coordinate-type enum value, or the runtime type of a Coordinate object, to a new
 * CoordinateSystem instance, and builds a Coordinate from a PointInt. Each call creates a fresh
 * object. Any type without a matching branch yields null, so callers must check the result before
 * converting with it.
 */
using com.telririo.datamodel.ger;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateSystems
{
    /// <summary>
    /// Factory for <see cref="CoordinateSystem"/> and <see cref="Coordinate"/> instances.
    /// </summary>
    public static class CoordinateSystemFactory
    {
        /// <summary>
        ///     Gets a <see cref="CoordinateSystem" /> by coordinate type.
        /// </summary>
        /// <param name="koordinatenSystemTyp"></param>
        /// <returns></returns>
        public static CoordinateSystem GetCoordinateSystem(KoordinatenSystemType koordinatenSystemTyp)
        {
            // Only UTM, WGS84 and GaußKrüger get a system; GK, Nicht_bekannt and any other value
            // return null.
            switch (koordinatenSystemTyp)
            {
                case KoordinatenSystemType.UTM:
                    return new UTMCoordinateSystem();
                case KoordinatenSystemType.WGS84:
                    return new WGS84CoordinateSystem();
                case KoordinatenSystemType.GaußKrüger:
                    return new GaußKruegerCoordinateSystem();
                case KoordinatenSystemType.GK:
                    return null;
                case KoordinatenSystemType.Nicht_bekannt:
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        ///     Gets a <see cref="CoordinateSystem" /> by its <see cref="Coordinate" />.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public static CoordinateSystem GetCoordinateSystem(Coordinate coordinate)
        {
            // The checks go by runtime type, so a null coordinate or an unlisted Coordinate
            // subclass falls through to null.
            if (coordinate is UTMCoordinate)
                return new UTMCoordinateSystem();

            if (coordinate is WGS84Coordinate)
                return new WGS84CoordinateSystem();

            if (coordinate is GaußKruegerCoordinate)
                return new GaußKruegerCoordinateSystem();

            return null;
        }

        /// <summary>
        /// Gets a <see cref="Coordinate"/> instance by a <see cref="PointInt"/>.
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public static Coordinate GetCoordinate(KoordinatenSystemType typ, PointInt point)
        {
            // Each branch reads the PointInt components it needs through .Value, so those
            // components must hold values. GK, Nicht_bekannt and other types return null.
            switch (typ)
            {
                case KoordinatenSystemType.UTM:
                    // UTM takes Y as easting, X as northing and Z as zone. A point with X 5500000,
                    // Y 500000 and Z 32 becomes easting 500000, northing 5500000 in zone 32.
                    return new UTMCoordinate(point.Y.Value, point.X.Value, point.Z.Value);
                case KoordinatenSystemType.WGS84:
                    // WGS84 reads X as latitude and Y as longitude; GaußKrüger below reads X as
                    // easting and Y as northing.
                    return new WGS84Coordinate(point.X.Value, point.Y.Value);
                case KoordinatenSystemType.GaußKrüger:
                    return new GaußKruegerCoordinate(point.X.Value, point.Y.Value);
                case KoordinatenSystemType.GK:
                    return null;
                case KoordinatenSystemType.Nicht_bekannt:
                    return null;
                default:
                    return null;
            }
        }
    }
}
