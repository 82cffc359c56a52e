/*
 * Converts plan points by handing each one straight to the inherited ScaleAndRotate, using the
 * mean point and angle fixed at construction.
 */
using System.Drawing;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter
{
    public class GraphicToRealCoordinateConverter : AbstractCoordinateConverter
    {
        public GraphicToRealCoordinateConverter(PointF meanPoint, float angle) : base(meanPoint, angle)
        {
        }

        public override PointF ToCoordinate(PointF point)
        {
            return ScaleAndRotate(point);
        }
    }
}
