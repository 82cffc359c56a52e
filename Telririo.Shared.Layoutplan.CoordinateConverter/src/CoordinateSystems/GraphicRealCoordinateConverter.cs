using System;
using System.Drawing;
using com.telririo.datamodel.ger;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateSystems
{
    /// <summary>
    /// Coordinate converter from graphic coordinates to real coordinates.
    /// </summary>
    public static class GraphicRealCoordinateConverter
    {
        /// <summary>
        /// Converts the graphic coordinate to the corresponding real coordinate.
        /// </summary>
        /// <param name="graphicCoordinate"></param>
        /// <param name="einmessungsLage"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static PointF GraphicToRealOffset(PointInt graphicCoordinate, PointInt einmessungsLage, double angle)
        {
            // Offsets are relative to the calibration position, with Y negated because drawing Y
            // grows downward.
            float x = graphicCoordinate.X.Value - einmessungsLage.X.Value;
            float y = -(graphicCoordinate.Y.Value - einmessungsLage.Y.Value);
            return GraphicToReal(x, y, angle);
        }

        public static PointF GraphicToReal(float x, float y, double angle)
        {
            // A plan angle of 90 gives no rotation; other angles rotate by the difference.
            var offset = 90 - angle;
            return RotatePoint(new PointF(x, y), offset);
        }

        /// <summary>
        /// Counter-clockwise rotation about the origin by the given degrees.
        /// </summary>
        private static PointF RotatePoint(PointF point, double angleDegrees)
        {
            double angle = angleDegrees / 180 * Math.PI;
            float x1 = (float)(Math.Cos(angle) * point.X - Math.Sin(angle) * point.Y);
            float y1 = (float)(Math.Sin(angle) * point.X + Math.Cos(angle) * point.Y);
            return new PointF(x1, y1);
        }
    }
}
