/*
 * Builds a GeoJSON LineString from a layout plan object's Anfang and Ende, each converted through
 * the coordinate converter. An endpoint missing X or Y is dropped. When fewer than two positions
 * remain, Positions stays null, which the feature helpers treat as no geometry.
 */
using System.Collections.Generic;
using System.Drawing;
using com.telririo.datamodel.ger;
using GeoJSON.Net.Geometry;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter
{
    internal class LayoutplanObjectLineStringGeometry : LayoutplanObjectGeometry
    {
        internal LayoutplanObjectLineStringGeometry(LageplanObjekt layoutplanObject, ICoordinateConverter converter) : base(converter)
        {
            var positions = GetPositions(layoutplanObject);
            // LineString needs at least two positions. Returning here leaves Positions null rather
            // than building an invalid line.
            if (positions.Count < 2)
            {
                return;
            }
            Positions = new LineString(positions);
        }
        
        private List<Position> GetPositions(LageplanObjekt layoutplanObject)
        {
            var positions = new List<Position>();

            // Anfang is added before Ende, so the line runs in the object's own start-to-end
            // direction.
            if (layoutplanObject.Anfang?.X != null && layoutplanObject.Anfang?.Y != null)
            {
                var x = layoutplanObject.Anfang.X.Value;
                var y = layoutplanObject.Anfang.Y.Value;
                positions.Add(GetCoordinatePosition(new System.Drawing.PointF(x, y)));
            }

            if (layoutplanObject.Ende?.X != null && layoutplanObject.Ende?.Y != null)
            {
                var x = layoutplanObject.Ende.X.Value;
                var y = layoutplanObject.Ende.Y.Value;
                positions.Add(GetCoordinatePosition(new System.Drawing.PointF(x, y)));
            }

            return positions;
        }
        
        public LineString Positions { get; set; }
    }
}
