/*
 * Builds a single ICoordinateConverter when the factory is constructed and exposes it through
 * CoordinateConverter. The factory first uses LayoutplanMeasures to derive a rotation angle from
 * the plan's north arrow and a pivot point from the first partial intersection. It then passes
 * these to the converter chosen by ConverterType. For Wgs84, it also converts the plan's UTM
 * survey coordinate to latitude and longitude and pairs it with the survey's graphical position.
 * An enum value outside the three known ones yields a null converter.
 */
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateSystems;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using com.telririo.datamodel.ger;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter
{
    public class CoordinateConverterFactory
    {
        public ICoordinateConverter? CoordinateConverter { get; }

        public CoordinateConverterFactory(List<Teilknoten>? partialIntersections, Lageplan? layoutplan, ConverterType converterType)
        {
            CoordinateConverter = CreateCoordinateConverter(partialIntersections, layoutplan, converterType);
        }


        private ICoordinateConverter? CreateCoordinateConverter(List<Teilknoten>? partialIntersections, Lageplan? layoutplan, ConverterType converterType)
        {
            // Null list or plan inputs arrive at LayoutplanMeasures as nulls, which makes the
            // angle default to 90 and the mean point to (0,0).
            var layoutplanMeasures = new LayoutplanMeasures(partialIntersections?.FirstOrDefault(), layoutplan?.NordpfeilAnfang, layoutplan?.NordpfeilEnde);
            var meanPoint = layoutplanMeasures.Mean;
            var angle = layoutplanMeasures.Angle;

            return converterType switch
            {
                ConverterType.GraphicToReal => CreateGraphicToRealCoordinateConverter(meanPoint, angle),
                ConverterType.Wgs84 => CreateWgsCoordinateConverter(layoutplan, meanPoint, angle),
                ConverterType.RotateOnly => CreateRotatedCoordinateConverter(meanPoint, angle),
                _ => null
            };
        }

        private ICoordinateConverter CreateGraphicToRealCoordinateConverter(PointF meanPoint, float angle)
        {
            return new GraphicToRealCoordinateConverter(meanPoint, angle);
        }

        private ICoordinateConverter CreateRotatedCoordinateConverter(PointF meanPoint, float angle)
        {
            return new RotatedCoordinateConverter(meanPoint, angle);
        }

        private ICoordinateConverter CreateWgsCoordinateConverter(Lageplan? layoutplan, PointF meanPoint, float angle)
        {
            // Only the Wgs84 case reaches this method. The plan, its EinmessungKoordinate and
            // EinmessungLage must be set, and X and Y must have values, because .Value on an empty
            // nullable throws.
            var referencePointWgsCoordinate =
                GetRealWgsReferenceCoordinate(layoutplan.EinmessungKoordinate);
            var graphicalReferencePoint =
                new PointF(layoutplan.EinmessungLage.X.Value, layoutplan.EinmessungLage.Y.Value);
            return
                new Wgs84CoordinateConverter(referencePointWgsCoordinate, graphicalReferencePoint, meanPoint, angle);
        }

        private PointF GetRealWgsReferenceCoordinate(PointInt referencePointUtmCoordinate)
        {
            var wgs84Coordinate = new UtmToWgs84Coordinate(referencePointUtmCoordinate).Wgs84Coordinate;
            // Latitude goes into X and longitude into Y. Wgs84CoordinateConverter depends on this
            // order, because it takes the cosine of X as the reference latitude.
            return new PointF((float)wgs84Coordinate.Latitude, (float)wgs84Coordinate.Longitude);
        }
    }
}
