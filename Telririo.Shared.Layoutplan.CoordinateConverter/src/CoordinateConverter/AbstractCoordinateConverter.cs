using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter
{
    /// <summary>
    /// Base implementation for a <see cref="ICoordinateConverter"/>.
    /// </summary>
    public abstract class AbstractCoordinateConverter : ICoordinateConverter
    {
        /// <summary>
        /// Holds the rotation about the scaled mean point, built once in the constructor.
        /// </summary>
        private readonly Matrix _matrix;
        // ReSharper disable once InconsistentNaming
        private const double METER = 0.001;

        /// <summary>
        /// Converts a given <paramref name="point"/> to the corresponding real point.
        /// </summary>
        /// <param name="point">the point to convert</param>
        /// <returns>the corresponding real point</returns>
        public abstract PointF ToCoordinate(PointF point);

        protected AbstractCoordinateConverter(PointF meanPoint, float angle)
        {
            // The pivot is scaled the same way as the points, so rotation happens in the scaled
            // space.
            PointF scaled = ScaleWithFactor(meanPoint);

            _matrix = new Matrix();
            // Angle is in degrees, as Matrix.RotateAt expects.
            _matrix.RotateAt(angle, scaled);
        }

        /// <summary>
        /// Scales a point by a factor and rotates it afterwards.
        /// </summary>
        /// <param name="point">the point to be scaled and rotated</param>
        /// <returns>the scaled point</returns>
        protected PointF ScaleAndRotate(PointF point)
        {
            // Scaling must come first, because the matrix pivot is in scaled units.
            PointF scaled = ScaleWithFactor(point);
            return Rotate(scaled);
        }

        /// <summary>
        /// Rotates a point around the <see cref="_matrix"/>.
        /// </summary>
        /// <param name="point">the point to be rotated</param>
        /// <returns>the rotated point</returns>
        protected PointF Rotate(PointF point)
        {
            // TransformPoints works on arrays in place, so a one-element array is used.
            var points = new[] { point };
            _matrix.TransformPoints(points);
            return points[0];
        }

        private PointF ScaleWithFactor(PointF point)
        {
            return new PointF((float)(point.X * METER), (float)(point.Y * METER));
        }
    }
}
