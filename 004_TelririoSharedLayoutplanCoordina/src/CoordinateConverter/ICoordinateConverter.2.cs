using System.Drawing;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter
{
    public interface ICoordinateConverter
    {
        /// <summary>
        /// Takes a point in plan pixel space and returns it in the converter's target space.
        /// </summary>
        PointF ToCoordinate(PointF point);
    }
}
