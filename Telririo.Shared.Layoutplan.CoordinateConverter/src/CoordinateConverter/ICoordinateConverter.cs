using System.Drawing;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter
{
    /// <summary>
    /// Used to convert a graphic coordinate to a real coordinate.
    /// </summary>
    public interface ICoordinateConverter
    {
        /// <summary>
        /// Converts a graphic coordinate to a real coordinate.
        /// Takes a point in plan pixel space and returns it in the converter's target space.
        /// </summary>
        /// <param name="point">a graphic coordinate to be converted</param>
        /// <returns>the corresponding real coordinate</returns>
        PointF ToCoordinate(PointF point);
    }
}
