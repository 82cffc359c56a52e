/*
 * Maps plan points to approximate WGS84 latitude and longitude. The graphical survey point is
 * scaled and rotated once, at construction. Each point is then transformed the same way, and its
 * difference from that survey point is treated as an offset in metres. That offset is added to the
 * reference latitude and longitude using a flat-earth approximation, with offset X moving latitude
 * and offset Y moving longitude.
 */
using System;
using System.Drawing;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter
{
    public class Wgs84CoordinateConverter : AbstractCoordinateConverter
    {
        private readonly PointF _referencePointWgsCoordinate;
        private readonly PointF _scaledRotatedGraphicalReferencePoint;
        /// <summary>
        /// WGS84 equatorial radius in metres.
        /// </summary>
        private const int EARTH_RADIUS = 6378137;


        public Wgs84CoordinateConverter(PointF referencePointWgsCoordinate,
            PointF graphicalReferencePoint, PointF meanPoint, float angle) : base(meanPoint, angle)
        {
            _referencePointWgsCoordinate = referencePointWgsCoordinate;
            // Precomputed here so that each ToCoordinate only needs one subtraction against an
            // already transformed reference.
            _scaledRotatedGraphicalReferencePoint = ScaleAndRotate(graphicalReferencePoint);
        }

        public override PointF ToCoordinate(PointF point)
        {
            var newPoint = ScaleAndRotate(point);
            var offset = CalculateGraphicalOffset(newPoint);
            return CalculateRealWgsCoordinate(_referencePointWgsCoordinate, offset.X, offset.Y);
        }

        private PointF CalculateRealWgsCoordinate(PointF referencePointWgsCoordinate, double offsetXInMeters,
            double offsetYInMeters)
        {
            var startX = referencePointWgsCoordinate.X;
            var startY = referencePointWgsCoordinate.Y;

            // Metre offsets are divided by the radius of 6378137 to give radians. The second
            // offset is also scaled by cos of the reference latitude in degrees.
            var dLat = offsetXInMeters / EARTH_RADIUS;
            var dLon = offsetYInMeters / (EARTH_RADIUS * Math.Cos(Math.PI * startX / 180));

            // Radians are turned back into degrees and added to the reference. For example, an X
            // offset of 6378.137 m gives dLat = 0.001 rad, which adds about 0.0573 degrees of
            // latitude.
            var lat = startX + dLat * 180 / Math.PI;
            var lon = startY + dLon * 180 / Math.PI;

            return new PointF((float)lat, (float)lon);
        }

        private PointF CalculateGraphicalOffset(PointF scaledRotatedPoint)
        {
            var distanceInX = scaledRotatedPoint.X - _scaledRotatedGraphicalReferencePoint.X;
            var distanceInY = scaledRotatedPoint.Y - _scaledRotatedGraphicalReferencePoint.Y;

            return new PointF(distanceInX, distanceInY);
        }
    }
}
