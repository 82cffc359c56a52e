/*
 * Base for the geometry builders. It holds the coordinate converter and maps a layout plan point
 * to a GeoJSON Position.
 */
using System.Drawing;
using GeoJSON.Net.Geometry;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter
{
    internal class LayoutplanObjectGeometry
    {
        internal LayoutplanObjectGeometry(ICoordinateConverter coordinateConverter)
        {
            _coordinateConverter = coordinateConverter;
        }
        
        /// <summary>
        /// GeoJSON.Net's Position constructor takes latitude first, so the converter's X becomes
        /// latitude and its Y longitude.
        /// </summary>
        internal Position GetCoordinatePosition(PointF point)
        {
            var p = _coordinateConverter.ToCoordinate(point);
            return new Position(p.X, p.Y);
        }
        private readonly ICoordinateConverter _coordinateConverter;
    }
}
