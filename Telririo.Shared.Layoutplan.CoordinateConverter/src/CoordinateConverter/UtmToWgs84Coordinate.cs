/*
 * Converts a UTM reference point to WGS84 once, at construction. It gets the UTM system and a UTM
 * coordinate built from the point from CoordinateSystemFactory, then lets that system convert. The
 * result stays in the read-only property.
 */
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateSystems;
using com.telririo.datamodel.ger;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter
{
    public class UtmToWgs84Coordinate
    {
        public WGS84Coordinate Wgs84Coordinate { get; }


        public UtmToWgs84Coordinate(PointInt? referencePointUtmCoordinate)
        {
            Wgs84Coordinate = ToCoordinate(referencePointUtmCoordinate);
        }

        private WGS84Coordinate ToCoordinate(PointInt? referencePointUtmCoordinate)
        {
            var utmCoordinateSystem = CoordinateSystemFactory.GetCoordinateSystem(KoordinatenSystemType.UTM);
            var coordinate = CoordinateSystemFactory.GetCoordinate(KoordinatenSystemType.UTM, referencePointUtmCoordinate);
            return utmCoordinateSystem.ConvertToWGS84(coordinate);

        }
    }
}
