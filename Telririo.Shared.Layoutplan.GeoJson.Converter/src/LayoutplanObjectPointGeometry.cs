/*
 * Converts a layout plan object's Anfang into a GeoJSON Point through the coordinate converter;
 * Ende is ignored. Point stays null when Anfang or either of its coordinates is missing, and the
 * feature helpers then skip the object.
 */
using com.telririo.datamodel.ger;
using GeoJSON.Net.Geometry;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter
{
    internal class LayoutplanObjectPointGeometry : LayoutplanObjectGeometry
    {
        internal LayoutplanObjectPointGeometry(LageplanObjekt layoutplanObject, ICoordinateConverter converter) : base(converter)
        {
            if (layoutplanObject.Anfang?.X != null && layoutplanObject.Anfang?.Y != null)
            {
                var x = layoutplanObject.Anfang.X.Value;
                var y = layoutplanObject.Anfang.Y.Value;
                var position = GetCoordinatePosition(new System.Drawing.PointF(x, y));
                Point = new Point(position);
            }
        }
        
        public Point Point { get; set; }
    }
}
