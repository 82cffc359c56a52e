/*
 * Turns a graphic point with optional X and Y into a GeoJSON Point, mapping the coordinates
 * through the inherited GetCoordinatePosition.
 */
using GeoJSON.Net.Geometry;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;
using System.Drawing;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter
{
    internal class GeoReferencePointGeometry : LayoutplanObjectGeometry
    {
        public GeoJSON.Net.Geometry.Point Point { get; set; }

        internal GeoReferencePointGeometry(com.telririo.datamodel.ger.PointInt geoGraphicPoint, ICoordinateConverter converter) :base(converter)
        {  
            // If either coordinate is missing, construction ends with Point left null, so callers
            // must handle a null Point.
            if (!geoGraphicPoint.X.HasValue || !geoGraphicPoint.Y.HasValue)
                return;

            var pos = GetCoordinatePosition(new PointF(geoGraphicPoint.X.Value, geoGraphicPoint.Y.Value));
            Point = new GeoJSON.Net.Geometry.Point(pos);
        }
    }
}
