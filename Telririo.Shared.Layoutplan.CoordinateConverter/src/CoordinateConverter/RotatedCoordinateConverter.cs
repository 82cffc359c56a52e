/*
 * Converts plan points by calling only the inherited Rotate with the mean point and angle, instead
 * of ScaleAndRotate.
 */
using System.Drawing;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter
{
    public class RotatedCoordinateConverter : AbstractCoordinateConverter
    {

        public RotatedCoordinateConverter(PointF meanPoint, float angle) : base(meanPoint, angle)
        {
        }

        public override PointF ToCoordinate(PointF point)
        {
            return Rotate(point);
        }

    }
}
